/*
 * Shows a two-sided card battle held in a BattleField and feeds player input into it, using index
 * 0 for the player and 1 for the enemy throughout. Paint draws action points, whose turn it is,
 * each side's HP, shield and protect values, the player's deck and discard counts, the toast
 * messages and both hands at fixed positions. A mouse click hit-tests those same hand positions so
 * the player can use a card on their turn. The NextTurn button advances the turn and the
 * EnemyAction button lets AIBase play a card. After each action, CheckEnd may show the result and
 * close the form, UpdateStatus toggles the buttons by turn, and Invalidate repaints.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CardTest
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Battle state is passed in by the caller and shared with AIBase and every handler here.
        /// </summary>
        private BattleField iBattleField;
        private AIBase iEnemyAI;
        /// <summary>
        /// Both fonts are created in Form1_Load and disposed in Form1_FormClosing, and Paint and
        /// the toasts draw with them in between.
        /// </summary>
        private Font iFont;
        private Font iCardFont;
        /// <summary>
        /// Each toast collects the messages for one side's actions and is emptied when the turn
        /// button is pressed.
        /// </summary>
        private Toast iPlayerToast;
        private Toast iEnemyToast;
        public Form1(BattleField aBattleField)
        {
            InitializeComponent();
            // The whole client area is redrawn on every Invalidate, so double buffering keeps the
            // repaint from flickering.
            this.DoubleBuffered = true;
            this.iBattleField = aBattleField;
            this.iEnemyAI = new AIBase();
            this.iPlayerToast = new Toast();
            this.iEnemyToast = new Toast();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            this.iFont = new Font("MS UI Gothic", 20.0f);
            this.iCardFont = new Font("MS UI Gothic", 12.0f);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.iFont.Dispose();
            this.iCardFont.Dispose();
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString("ActionPoint : " + this.iBattleField.iActionNum, this.iFont, Brushes.Black, 10.0f, 170.0f);
            String Trun = "";
            // Only iTrunIndex 0 counts as the player's turn, and any other value is shown as the
            // enemy's.
            if (this.iBattleField.iTrunIndex == 0)
            {
                Trun = "Trun: Player";
            }
            else
            {
                Trun = "Trun: Enemy";
            }
            // Placed just under the NextTurn button, which sits at y 291, with a 10 px gap.
            e.Graphics.DrawString(Trun, this.iFont, Brushes.Black, 623.0f, 291 + this.iFont.Height + 10);

            //自分の情報
            int lPlayerX = 10;
            int lPlayerY = 250;  
            // Only protect slots 0 to 2 are shown, so iProtect must have at least three entries.
            BattleCharacter lBattleCharacter = this.iBattleField.iCharacter[0];
            e.Graphics.DrawString("PlayerHP : " + lBattleCharacter.iHP + "(Shield:" + lBattleCharacter.iShield
                + " [0]:" + lBattleCharacter.iProtect[0] + " [1]:" + lBattleCharacter.iProtect[1] + " [2]:" + lBattleCharacter.iProtect[2]
                + ")",
                this.iFont, Brushes.Black, lPlayerX, lPlayerY);
            e.Graphics.DrawString("Deck : " + this.iBattleField.iBattleDeck[0].iDeckIDList.Count + "  Discard : " + this.iBattleField.iBattleDeck[0].iDiscardIDList.Count,
                this.iFont, Brushes.Black, lPlayerX, lPlayerY + this.iFont.Height);
            this.iPlayerToast.Draw(e.Graphics, this.iCardFont, lPlayerX, lPlayerY + this.iFont.Height * 2);
            for (int i = 0; i < this.iBattleField.iBattleDeck[0].iHandCardIDList.Count; i++)
            {
                // Player cards run left to right 102 px apart from x 100, 200 px above the bottom
                // edge, so card i = 2 sits at x 304. Form1_MouseClick rebuilds the same
                // rectangles, so change both places together.
                this.iBattleField.iBattleDeck[0].iHandCardIDList[i].Draw(e.Graphics, this.iCardFont, 100 + i * 102, this.ClientRectangle.Height - 200);
            }

            //敵情報の描画
            int lEnemyX = 300;
            int lEnemyY = 170;
            lBattleCharacter = this.iBattleField.iCharacter[1];
            e.Graphics.DrawString("EnemyHP : " + lBattleCharacter.iHP + "(Shield:" + lBattleCharacter.iShield
                + " [0]:" + lBattleCharacter.iProtect[0] + " [1]:" + lBattleCharacter.iProtect[1] + " [2]:" + lBattleCharacter.iProtect[2]
                + ")",
                this.iFont, Brushes.Black, lEnemyX, lEnemyY);
            this.iEnemyToast.Draw(e.Graphics, this.iCardFont, lEnemyX, lEnemyY + this.iFont.Height);
            for (int i = 0; i < this.iBattleField.iBattleDeck[1].iHandCardIDList.Count; i++)
            {
                // Enemy cards use the same spacing along the top at y 10.
                this.iBattleField.iBattleDeck[1].iHandCardIDList[i].Draw(e.Graphics, this.iCardFont, 100 + i * 102, 10);
            }
        }

        private void button_NextTurn_Click(object sender, EventArgs e)
        {
            // Toasts are cleared before the turn advances, so the messages shown belong only to
            // the coming turn.
            this.iPlayerToast.Clear();
            this.iEnemyToast.Clear();

            //ターン終了
            this.iBattleField.NextTrun();

            //終了チェック
            if(this.CheckEnd())
            {
                this.Close();
            }
            this.UpdateStatus();
            this.Invalidate();
        }

        private void button_EnemyAction_Click(object sender, EventArgs e)
        {
            //敵のターン
            BattleCardObject lBCO = this.iEnemyAI.ActionUseCard(this.iBattleField);
            // A null result means the AI used no card, and then nothing is added to the enemy
            // toast.
            if( lBCO != null )
            {
                this.iEnemyToast.AddText("Use Card [" + lBCO.GetCardName() + "] " + lBCO.GetEffectText());
            }

            if (this.CheckEnd())
            {
                this.Close();
            }

            this.UpdateStatus();
            this.Invalidate();
        }

        //終了チェックと終了可能なら終了処理
        private bool CheckEnd()
        {
            int lIndex = -1;
            // GetStatus returning false means the battle has ended, and lIndex then names the
            // winning side, where 0 is the player and any other value is the enemy.
            if (!this.iBattleField.GetStatus(out lIndex))
            {
                String lResult = "戦闘終了";
                if (lIndex == 0)
                {
                    lResult = "Playerの勝利";
                }
                else
                {
                    lResult = "Enemyの勝利";
                }
                MessageBox.Show(lResult);
                return true;
            }
            return false;
        }

        public void UpdateStatus()
        {
            // Exactly one button is enabled at a time, matching the side whose turn it is.
            if (this.iBattleField.iTrunIndex == 0)
            {
                this.button_NextTurn.Enabled = true;
                this.button_EnemyAction.Enabled = false;
            }
            else
            {
                this.button_NextTurn.Enabled = false;
                this.button_EnemyAction.Enabled = true;
            }
        }

        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
            // The deck is fetched before the turn check and is used only when iTrunIndex is 0.
            BattleCardDeck lBCDeck = this.iBattleField.GetCurrentBattleCardDeck();
            if (this.iBattleField.iTrunIndex == 0)
            {
                //プレイヤターン
                for (int i = 0; i < lBCDeck.iHandCardIDList.Count; i++)
                {
                    // The hit box copies Paint's hand layout and uses BattleCardObject's card
                    // size, so a click at (210, Height - 150) lands on card i = 1 when the card is
                    // at least 8 px wide and 50 px tall.
                    Rectangle lRect = new Rectangle(100 + i * 102, this.ClientRectangle.Height - 200, BattleCardObject.CardWidth, BattleCardObject.CardHeight);
                    if (lRect.Contains(e.X, e.Y))
                    {
                        BattleCardObject lBCO = lBCDeck.iHandCardIDList[i];
                        // A result of zero or more means the card was used. A result of -3 is
                        // reported as missing action points, and any other negative result adds no
                        // message.
                        int lResult = this.iBattleField.UseCard(lBCO);
                        if (lResult >= 0)
                        {
                            this.iPlayerToast.AddText("Use Card [" + lBCO.GetCardName() + "] " + lBCO.GetEffectText());
                        }
                        else
                        {
                            if (lResult == -3)
                            {
                                this.iPlayerToast.AddText("not enough action aoint");
                            }
                        }
                        
                        //終了チェック
                        if (this.CheckEnd())
                        {
                            this.Close();
                        }
                    }
                }
            }
            // The form repaints after every click, even one that hit no card or came on the
            // enemy's turn.
            this.Invalidate();
        }
    }
}
