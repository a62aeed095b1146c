/*
 * Drives Windows Forms windows in tests without real input. It builds the starting deck and stock,
 * raises a form's own MouseClick and Paint handlers through reflection, and presses buttons found
 * by their text. Positions come from the same grid and card sizes the forms use, so clicks and
 * pixel checks land on drawn cards. Paint renders onto a white bitmap that DarkPixels then counts.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Mono の Windows Forms は複数スレッドから触れないので、テストクラスを並列に走らせない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CardTest.Tests
{
    // フォームを、人が使うときと同じイベントから動かす補助
    static class FormDriver
    {
        // Program.Main の初期デッキ
        public static int[] StartDeck = { 10, 10, 11, 11, 11, 11, 11, 11, 101, 101, 111 };

        // Program.Main と同じカードデータ、デッキ、コレクションで DeckEdit を開く
        public static DeckEdit ShowDeckEdit(out CardDeck aDeck)
        {
            aDeck = new CardDeck();
            foreach (int lID in StartDeck)
            {
                aDeck.Add(lID);
            }
            CardStock lCardStock = new CardStock();
            // Seven of each of IDs 10 and 11 are owned.
            lCardStock.iHaveCard[10] = 7;
            lCardStock.iHaveCard[11] = 7;

            DeckEdit lForm = new DeckEdit(new CardDataManager(), aDeck, lCardStock);
            lForm.Show();
            return lForm;
        }

        // フォーム自身の MouseClick イベントを起こす
        public static void Click(Form aForm, int aX, int aY)
        {
            // OnMouseClick is protected on Control, so it is reached through reflection; invoking
            // the virtual method runs the form's override and handlers with a single left click at
            // (aX, aY).
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(aForm, new object[] { new MouseEventArgs(MouseButtons.Left, 1, aX, aY, 0) });
        }

        // DrawDeckCardList の格子 (12, 64, 間隔 10) の aIndex 番目のカードの左上
        public static Point CardPosition(Form aForm, int aIndex)
        {
            int lMarginX = BattleCardObject.CardWidth + 10;
            int lMarginY = BattleCardObject.CardHeight + 10;
            // Math.Max keeps at least one column on a narrow form and avoids division by zero;
            // with 5 columns, index 7 falls in row 1, column 2.
            int lXNum = Math.Max(1, (aForm.ClientRectangle.Width - 10) / lMarginX);
            return new Point(12 + (aIndex % lXNum) * lMarginX, 64 + (aIndex / lXNum) * lMarginY);
        }

        public static void ClickCard(Form aForm, int aIndex)
        {
            Point lPosition = CardPosition(aForm, aIndex);
            // The click aims at the card's centre.
            Click(aForm, lPosition.X + BattleCardObject.CardWidth / 2, lPosition.Y + BattleCardObject.CardHeight / 2);
        }

        public static Button Button(Form aForm, string aText)
        {
            // First throws if no button carries that text.
            return aForm.Controls.OfType<Button>().First(b => b.Text == aText);
        }

        public static void Press(Form aForm, string aText)
        {
            Button(aForm, aText).PerformClick();
        }

        // フォーム自身の Paint イベントで描かれた絵
        public static Bitmap Paint(Form aForm)
        {
            Bitmap lBitmap = new Bitmap(aForm.ClientSize.Width, aForm.ClientSize.Height);
            using (Graphics lGraphics = Graphics.FromImage(lBitmap))
            {
                // A white background makes only the pixels the form draws count as dark.
                lGraphics.Clear(Color.White);
                // OnPaint is called directly with a Graphics on the bitmap, so the result does not
                // depend on the window being visible on screen.
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(aForm, new object[] { new PaintEventArgs(lGraphics, aForm.ClientRectangle) });
            }
            return lBitmap;
        }

        // 範囲の中の黒い (文字の) 点の数
        public static int DarkPixels(Bitmap aBitmap, Rectangle aArea)
        {
            int lDark = 0;
            // Right and Bottom are exclusive; the area must lie within the bitmap, or GetPixel
            // throws.
            for (int x = aArea.Left; x < aArea.Right; x++)
            {
                for (int y = aArea.Top; y < aArea.Bottom; y++)
                {
                    Color lColor = aBitmap.GetPixel(x, y);
                    // A pixel is dark only if all three channels are below 100.
                    if (lColor.R < 100 && lColor.G < 100 && lColor.B < 100)
                    {
                        lDark++;
                    }
                }
            }
            return lDark;
        }
    }
}
