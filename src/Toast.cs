/*
 * Holds a list of text lines until Clear and draws them stacked downward from a given point, one
 * font height apart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace CardTest
{
    //情報の表示補助
    public class Toast
    {
        private List<String> iText;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Toast()
        {
            this.iText = new List<string>();
        }

        //テキストの追加
        public void AddText(String aText)
        {
            this.iText.Add(aText);
        }

        //クリア
        public void Clear()
        {
            this.iText.Clear();
        }

        //表示
        public void Draw(Graphics aGraphics,Font aFont, int aX, int aY)
        {
            // Line i is drawn at aY + lPitch * i, so with a font height of 16 the third line lands
            // at aY + 32.
            int lPitch = aFont.Height;
            for(int i = 0; i < this.iText.Count;i++)
            {
                aGraphics.DrawString(this.iText[i], aFont, Brushes.Black, aX, aY + lPitch * i);
            }
        }
    }
}
