/*
 * Runs the deck editor window. It shows the saved deck as a grid of cards sorted by ID, and it
 * lets the user toggle selections, delete selected cards, open a second window of owned cards that
 * can be added, or start a battle. The window owns a BattleCardDeck rebuilt from the CardDeck
 * after every change, and the selection array is indexed in parallel with it. Rebuilding also
 * clears the selection. The add-card window shares the same CardDeck and calls UpdateBattleDeck
 * here after adding, so both views stay in step. It reads this form's iCardFont, which is created
 * only when this form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CardTest
{
    public partial class DeckEdit : Form
    {
        public Font iFont;
        public Font iCardFont;
        CardDataManager iCardDataManager;
        CardDeck iCardDeck;
        CardStock iCardStock;
        BattleCardDeck iBattleDeck;
        bool[] iSelected;
        public DeckEdit_AddCard iDeckAddForm;

        public DeckEdit(CardDataManager aCardDataManager, CardDeck aCardDeck, CardStock aCardStock)
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            iCardDataManager = aCardDataManager;
            iCardDeck = aCardDeck;
            iCardStock = aCardStock;
            UpdateBattleDeck();
        }

        private void DeckEdit_Load(object sender, EventArgs e)
        {
            iFont = new Font("MS UI Gothic", 20);
            iCardFont = new Font("MS UI Gothic", 12);
        }

        public void UpdateBattleDeck()
        {
            iBattleDeck = new BattleCardDeck(iCardDataManager, iCardDeck);
            // Sorting by ID undoes the shuffle done in the BattleCardDeck constructor. The order
            // then matches CardDeck's own ascending list, so grid index i is list position i in
            // iCardDeck.
            iBattleDeck.iDeckIDList.Sort(
                delegate(BattleCardObject a, BattleCardObject b)
                {
                    return a.iCardID - b.iCardID;
                }
            );
            iSelected = new bool[iBattleDeck.iDeckIDList.Count];
            for (int i = 0; i < iSelected.Length; i ++)
            {
                iSelected[i] = false;
            }
            Invalidate();
        }

        private void DeckEdit_Paint(object sender, PaintEventArgs e)
        {
            iBattleDeck.DrawDeckCardList(e.Graphics, iCardFont, 12, 64, ClientRectangle.Width, 10, iSelected);
        }

        private void DeckEdit_ResizeEnd(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void button_AllSelect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < iSelected.Length; i++)
            {
                iSelected[i] = true;
            }
            Invalidate();
        }

        private void button_AllDeselect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < iSelected.Length; i++)
            {
                iSelected[i] = false;
            }
            Invalidate();
        }

        private void DeckEdit_MouseClick(object sender, MouseEventArgs e)
        {

            int aClick = iBattleDeck.ClickDrawDeckCardList(12, 64, ClientRectangle.Width, 10, e.X, e.Y);
            if (aClick >= 0)
            {
                // Toggles the clicked card, so several cards can be selected at once.
                iSelected[aClick] = !iSelected[aClick];
            }
            Invalidate();
        }

        private void button_Stock_Click(object sender, EventArgs e)
        {
            // Allows only one add-card window at a time. That window clears iDeckAddForm when it
            // closes, so the button can open it again.
            if (iDeckAddForm == null)
            {
                iDeckAddForm = new DeckEdit_AddCard(this, iCardDataManager, iCardDeck, iCardStock);
                iDeckAddForm.Show();
            }
            Invalidate();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Walks backwards so each removal leaves the positions of lower selected cards
            // unchanged.
            for (int i = iSelected.Length - 1; i >= 0; i --)
            {
                if (iSelected[i])
                {
                    iCardDeck.Remove(i);
                }
            }

            // The add-card window's list depends on which cards are in the deck, so it is
            // refreshed too.
            if (iDeckAddForm != null)
            {
                iDeckAddForm.UpdateBattleDeck();
            }
            UpdateBattleDeck();
        }

        private void button_BattleStart_Click(object sender, EventArgs e)
        {
            // Builds a fixed opponent deck of 14 cards: ten Strike (ID 11), two ID 21 and two ID
            // 31. This stays under the 16-card cap, so every Add succeeds.
            CardDeck aAICardDeck = new CardDeck();
            int aAttackCardID = 11;
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(aAttackCardID);
            aAICardDeck.Add(21);
            aAICardDeck.Add(21);
            aAICardDeck.Add(31);
            aAICardDeck.Add(31);

            Form1 aForm1 = new Form1(new BattleField(iCardDataManager, iCardDeck, aAICardDeck));
            // The battle window is modal, so the editor stays blocked until the battle window
            // closes.
            aForm1.ShowDialog();
        }
    }
}
