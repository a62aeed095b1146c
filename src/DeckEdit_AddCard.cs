/*
 * Runs a window listing the cards the player owns beyond those already in the deck, and adds the
 * single selected card to the shared CardDeck. The list is rebuilt from CardStock counts minus
 * deck counts whenever it may have changed. After an add, both this window and the deck editor are
 * refreshed. On close, the window clears the editor's reference to it, so the editor can open a
 * new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CardTest
{
    public partial class DeckEdit_AddCard : Form
    {
        DeckEdit iDeckEditForm;
        CardDataManager iCardDataManager;
        CardDeck iCardDeck;
        CardStock iCardStock;
        BattleCardDeck iBattleDeck;
        bool[] iSelected;

        public DeckEdit_AddCard(DeckEdit aDeckEditForm, CardDataManager aCardDataManager, CardDeck aCardDeck, CardStock aCardStock)
        {
            iDeckEditForm = aDeckEditForm;
            iCardDataManager = aCardDataManager;
            iCardDeck = aCardDeck;
            iCardStock = aCardStock;
            // The fields are set before the designer code runs, and the card list itself is first
            // built in the Load handler.
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void DeckEdit_AddCard_Load(object sender, EventArgs e)
        {
            UpdateBattleDeck();
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            int aSelectIndex = -1;
            for (int i = 0; i < iSelected.Length; i ++)
            {
                if (iSelected[i])
                {
                    aSelectIndex = i;
                    break;
                }
            }

            if (aSelectIndex < 0)
            {
                return;
            }

            // CardDeck.Add adds nothing when the deck is already full at 16, but both views are
            // still rebuilt.
            iCardDeck.Add(iBattleDeck.iDeckIDList[aSelectIndex].iCardID);
            iDeckEditForm.UpdateBattleDeck();
            UpdateBattleDeck();
        }

        public void UpdateBattleDeck()
        {
            iBattleDeck = new BattleCardDeck(iCardDataManager);
            for (int i = 0; i < CardDataManager.CardMaxNum; i ++)
            {
                // Spare copies are owned count minus deck count. Owning 3 Strikes with 2 in the
                // deck shows 1. A zero or negative difference shows none.
                int aSubtract = iCardStock.iHaveCard[i] - iCardDeck.GetCardNum(i);
                for (int j = 0; j < aSubtract; j ++)
                {
                    iBattleDeck.AddDeck(i);
                }
            }
            
            iSelected = new bool[iBattleDeck.iDeckIDList.Count];
            for (int i = 0; i < iSelected.Length; i++)
            {
                iSelected[i] = false;
            }
            Invalidate();
        }

        private void DeckEdit_AddCard_Paint(object sender, PaintEventArgs e)
        {
            // Borrows the deck editor's card font, so that form must have loaded first.
            iBattleDeck.DrawDeckCardList(e.Graphics, iDeckEditForm.iCardFont, 12, 64, ClientRectangle.Width, 10, iSelected);
        }

        private void DeckEdit_AddCard_MouseClick(object sender, MouseEventArgs e)
        {

            int aClick = iBattleDeck.ClickDrawDeckCardList(12, 64, ClientRectangle.Width, 10, e.X, e.Y);
            if (aClick >= 0)
            {
                // Clears every other card so that at most one card is selected, which is what
                // button_Add_Click uses.
                for (int i = 0; i < iSelected.Length; i ++)
                {
                    iSelected[i] = false;
                }
                iSelected[aClick] = true;
            }
            Invalidate();
        }

        private void DeckEdit_AddCard_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void DeckEdit_AddCard_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the deck editor open a fresh add-card window next time.
            iDeckEditForm.iDeckAddForm = null;
        }
    }
}
