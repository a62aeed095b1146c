/*
 * Checks the deck-edit window and its stock window through the same clicks and button presses a
 * user makes. FormDriver opens DeckEdit with the starting deck and a stock of seven each of IDs 10
 * and 11. Whether a card is drawn is read from a painted bitmap: IsCardDrawn looks for the blue
 * frame pixel at the card's top-left corner and enough dark text pixels inside it. Results are
 * then read back from the CardDeck the form edits.
 */
using System.Drawing;
using System.Linq;
using Xunit;

namespace CardTest.Tests
{
    public class DeckEditTests
    {
        // カードの青い枠と、その中の文字があるか
        static bool IsCardDrawn(Bitmap aBitmap, Point aPosition)
        {
            // The exact ARGB comparison means only a pure blue pixel counts as a frame.
            if (aBitmap.GetPixel(aPosition.X, aPosition.Y).ToArgb() != Color.Blue.ToArgb())
            {
                return false;
            }
            // The area starts one pixel inside the frame and needs more than 100 dark pixels to
            // count as text.
            Rectangle lInside = new Rectangle(aPosition.X + 1, aPosition.Y + 1, BattleCardObject.CardWidth - 1, BattleCardObject.CardHeight - 1);
            return FormDriver.DarkPixels(aBitmap, lInside) > 100;
        }

        [Fact]
        public void StartDrawsTheElevenStartingCards()
        {
            CardDeck lDeck;
            using (DeckEdit lForm = FormDriver.ShowDeckEdit(out lDeck))
            {
                Bitmap lBitmap = FormDriver.Paint(lForm);
                for (int i = 0; i < FormDriver.StartDeck.Length; i++)
                {
                    Assert.True(IsCardDrawn(lBitmap, FormDriver.CardPosition(lForm, i)), "card " + i);
                }
                // The slot just after the eleventh card must be empty.
                Assert.False(IsCardDrawn(lBitmap, FormDriver.CardPosition(lForm, FormDriver.StartDeck.Length)));
            }
        }

        [Fact]
        public void ClickTogglesAndAllDeselectClears()
        {
            CardDeck lDeck;
            using (DeckEdit lForm = FormDriver.ShowDeckEdit(out lDeck))
            {
                FormDriver.ClickCard(lForm, 0);
                // The second click on card 0 deselects it, so only card 10, the last one, is
                // deleted.
                FormDriver.ClickCard(lForm, 0);
                FormDriver.ClickCard(lForm, 10);
                FormDriver.Press(lForm, "Delete");
                Assert.Equal(FormDriver.StartDeck.Take(10), lDeck.iCardIDList);

                FormDriver.Press(lForm, "AllSelect");
                FormDriver.Press(lForm, "AllDeselect");
                FormDriver.Press(lForm, "Delete");
                // AllDeselect undid AllSelect, so Delete removed nothing and the deck keeps 10
                // cards.
                Assert.Equal(10, lDeck.iCardIDList.Count);
            }
        }

        [Fact]
        public void DeleteRemovesFramedCardsAndRefreshesStock()
        {
            CardDeck lDeck;
            using (DeckEdit lForm = FormDriver.ShowDeckEdit(out lDeck))
            {
                FormDriver.Press(lForm, "Stock");
                FormDriver.Press(lForm, "AllSelect");
                FormDriver.Press(lForm, "Delete");
                Assert.Empty(lDeck.iCardIDList);

                // 在庫の窓は 14 枚 (Ram x7, Strike x7) を並べ直している
                DeckEdit_AddCard lStock = lForm.iDeckAddForm;
                // Index 13 is the last of the 14 stock cards, and the assertion below shows it has
                // ID 11.
                FormDriver.ClickCard(lStock, 13);
                FormDriver.Press(lStock, "Add");
                Assert.Equal(new[] { 11 }, lDeck.iCardIDList);
                lStock.Close();
            }
        }

        [Fact]
        public void StockAddsOneOwnedCardNotInDeck()
        {
            CardDeck lDeck;
            using (DeckEdit lForm = FormDriver.ShowDeckEdit(out lDeck))
            {
                FormDriver.Press(lForm, "Stock");
                DeckEdit_AddCard lStock = lForm.iDeckAddForm;

                // 在庫は Ram x5, Strike x1: 6 番目の Strike だけが選ばれて加わる
                FormDriver.ClickCard(lStock, 0);
                FormDriver.ClickCard(lStock, 5);
                FormDriver.Press(lStock, "Add");
                // The deck held six of ID 11 and now holds 7; its total goes from 11 to 12.
                Assert.Equal(7, lDeck.GetCardNum(11));
                Assert.Equal(12, lDeck.iCardIDList.Count);
                // The added card is drawn in grid slot 11.
                Assert.True(IsCardDrawn(FormDriver.Paint(lForm), FormDriver.CardPosition(lForm, 11)));

                // 並べ直した在庫に 6 枚目はなく、選択なしの Add は何もしない
                FormDriver.ClickCard(lStock, 5);
                FormDriver.Press(lStock, "Add");
                Assert.Equal(12, lDeck.iCardIDList.Count);

                lStock.Close();
                // Closing the stock window clears iDeckAddForm, and pressing Stock again opens a
                // new one.
                Assert.Null(lForm.iDeckAddForm);
                FormDriver.Press(lForm, "Stock");
                Assert.NotNull(lForm.iDeckAddForm);
                lForm.iDeckAddForm.Close();
            }
        }
    }
}
