/*
 * Holds the cards used during play and in the editor windows. BattleCardObject wraps one card ID
 * and looks up its CardData on every call. BattleCardDeck moves these objects between a draw pile,
 * a hand and a discard pile. DrawDeckCardList paints the draw pile as a grid, and
 * ClickDrawDeckCardList maps a mouse point back to an index in that same grid. The two must use
 * identical layout math. BattleField drives drawing, use and clean-up during play, while the
 * editor forms use only the grid methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CardTest
{
    /// <summary>
    /// A single card instance. Several instances may share one card ID, and each is moved between
    /// piles by reference.
    /// </summary>
    public class BattleCardObject
    {
        CardDataManager iCardDataManager;
        /// <summary>
        /// Index into CardDataManager's table. An ID outside 0..255, or one with no registered
        /// data, makes every getter below fall back to an empty name, empty text or cost 0.
        /// </summary>
        public int iCardID = -1;

        /// <summary>
        /// Fixed card size in pixels, shared by card drawing, grid layout and click hit-testing.
        /// </summary>
        public static int CardWidth = 100;
        public static int CardHeight = 160;

        public BattleCardObject(CardDataManager aCardDataManager, int aCardID)
        {
            iCardDataManager = aCardDataManager;
            iCardID = aCardID;
        }

        /// <summary>
        /// Looks the data up on each call rather than caching it, so a card reflects whatever
        /// CardDataManager currently holds for its ID.
        /// </summary>
        public CardData GetPlaneCardData()
        {
            return iCardDataManager.GetCardData(iCardID);
        }

        public string GetCardName()
        {
            CardData aPlaneCardData = GetPlaneCardData();
            if (aPlaneCardData != null)
            {
                return aPlaneCardData.iName;
            }
            return "";
        }

        public string GetEffectText()
        {
            CardData aPlaneCardData = GetPlaneCardData();
            if (aPlaneCardData != null)
            {
                return aPlaneCardData.GetEffectText();
            }
            return "";
        }

        public int GetCost()
        {
            CardData aPlaneCardData = GetPlaneCardData();
            if (aPlaneCardData != null)
            {
                return aPlaneCardData.iCost;
            }
            return 0;
        }

        /// <summary>
        /// Does nothing when the ID has no data. Otherwise the card's effect is applied to the
        /// opponent (aTarget) or to the user (aSelf).
        /// </summary>
        public void Use(BattleCharacter aTarget, BattleCharacter aSelf)
        {
            CardData aPlaneCardData = GetPlaneCardData();
            if (aPlaneCardData != null)
            {
                aPlaneCardData.Use(aTarget, aSelf);
            }
        }

        /// <summary>
        /// Paints the card with its top-left corner at (aX, aY). The cost sits in a 20-pixel box at
        /// the left of a title strip, the name is centred in the rest of the strip, and the effect
        /// text is wrapped in the area below.
        /// </summary>
        public void Draw(Graphics aGraphics, Font aFont, int aX, int aY)
        {
            Pen aPen = Pens.Blue;
            aGraphics.FillRectangle(Brushes.White, aX, aY, CardWidth, CardHeight);
            aGraphics.DrawRectangle(aPen, aX, aY, CardWidth, CardHeight);

            Size aTextSize = TextRenderer.MeasureText(GetCardName(), aFont);
            // The title strip is as tall as the measured name plus 5 pixels. The horizontal
            // divider and the effect text area both start from this value.
            int aEffectTextY = aY + aTextSize.Height + 5;
            aGraphics.DrawLine(aPen, aX, aEffectTextY, aX + CardWidth, aEffectTextY);
            // This vertical divider at x+20 separates the cost box from the name area.
            aGraphics.DrawLine(aPen, aX + 20, aY, aX + 20, aEffectTextY);

            aGraphics.DrawString(GetCost().ToString(), aFont, Brushes.Black, aX + 2, aY + 2);

            // Centres the name in the 80 pixels to the right of the cost box. For a name 40 pixels
            // wide: (100-40-20)/2+20 = 40, so the name spans x+40 to x+80.
            int aNameX = ((CardWidth - aTextSize.Width - 20) / 2) + 20;

            aGraphics.DrawString(GetCardName(), aFont, Brushes.Black, aX + aNameX, aY + 3);

            RectangleF aEffectTextRectF = new RectangleF();
            aEffectTextRectF.X = aX + 2;
            aEffectTextRectF.Y = aEffectTextY + 2;
            aEffectTextRectF.Width = CardWidth - 2;
            // Gives the wrapped effect text the height left below the title strip, minus a 2-pixel
            // margin.
            aEffectTextRectF.Height = CardHeight - (aTextSize.Height + 5) - 2;
            aGraphics.DrawString(GetEffectText(), aFont, Brushes.Black, aEffectTextRectF);

        }
    }

    /// <summary>
    /// Per-battle card piles. The top of the draw pile is the last element of iDeckIDList. Cards
    /// played through BattleField.UseCard go to the discard pile, and the discard pile is folded
    /// back into the draw pile when the draw pile runs out.
    /// </summary>
    public class BattleCardDeck
    {
        CardDataManager iCardDataManager;

        public List<BattleCardObject> iDeckIDList;
        public List<BattleCardObject> iDiscardIDList;
        public List<BattleCardObject> iRemoveCardIDList;
        public List<BattleCardObject> iHandCardIDList;

        public BattleCardDeck(CardDataManager aCardDataManager)
        {
            iCardDataManager = aCardDataManager;
            iDeckIDList = new List<BattleCardObject>();
            iDiscardIDList = new List<BattleCardObject>();
            iRemoveCardIDList = new List<BattleCardObject>();
            iHandCardIDList = new List<BattleCardObject>();
        }

        /// <summary>
        /// Builds one object per ID in the saved deck, duplicates included, and then shuffles them.
        /// Callers that want card-ID order, such as the editor, sort iDeckIDList afterwards.
        /// </summary>
        public BattleCardDeck(CardDataManager aCardDataManager, CardDeck aCardDeck)
        {
            iCardDataManager = aCardDataManager;
            iDeckIDList = new List<BattleCardObject>();
            iDiscardIDList = new List<BattleCardObject>();
            iRemoveCardIDList = new List<BattleCardObject>();
            iHandCardIDList = new List<BattleCardObject>();

            for (int i = 0; i < aCardDeck.iCardIDList.Count; i ++)
            {
                AddDeck(aCardDeck.iCardIDList[i]);
            }
            innerShuffleDeck();
        }

        public void AddDeck(int aID)
        {
            BattleCardObject aCard = new BattleCardObject(iCardDataManager, aID);
            iDeckIDList.Add(aCard);
        }
        public void AddDiscard(int aID)
        {
            BattleCardObject aCard = new BattleCardObject(iCardDataManager, aID);
            iDiscardIDList.Add(aCard);
        }

        /// <summary>
        /// Moves every discarded card back into the draw pile, then puts the whole pile in random
        /// order by sorting on a fresh Guid per card.
        /// </summary>
        private void innerShuffleDeck()
        {
            for (int i = 0; i < iDiscardIDList.Count; i ++)
            {
                iDeckIDList.Add(iDiscardIDList[i]);
            }
            iDiscardIDList.Clear();

            iDeckIDList = iDeckIDList.OrderBy(i => Guid.NewGuid()).ToList();
        }

        /// <summary>
        /// Moves the entire hand to the discard pile. NextTrun calls this before drawing the next
        /// hand.
        /// </summary>
        public void CleanUp()
        {
            for (int i = 0; i < iHandCardIDList.Count; i ++)
            {
                iDiscardIDList.Add(iHandCardIDList[i]);
            }
            iHandCardIDList.Clear();
        }

        /// <summary>
        /// Draws up to aDrawNum cards into the hand. If the draw pile empties part-way, the discard
        /// pile is shuffled in and drawing continues.
        /// </summary>
        public void DrawCard(int aDrawNum)
        {
            for (int i = 0; i < aDrawNum; i ++)
            {
                BattleCardObject aDrawCard = innerDrawCardFromDeck();
                if (aDrawCard == null)
                {
                    innerShuffleDeck();
                    aDrawCard = innerDrawCardFromDeck();
                    if (aDrawCard == null)
                    {
                        // Both the draw and discard piles are empty, so the hand ends up with
                        // fewer than aDrawNum cards instead of looping forever.
                        return;
                    }

                }
                iHandCardIDList.Add(aDrawCard);
            }
        }

        /// <summary>
        /// Takes the last element as the top card, so removal is cheap. Returns null on an empty
        /// pile.
        /// </summary>
        private BattleCardObject innerDrawCardFromDeck()
        {
            if (iDeckIDList.Count <= 0)
            {
                return null;
            }

            BattleCardObject aDrawCard = iDeckIDList[iDeckIDList.Count - 1];
            iDeckIDList.RemoveAt(iDeckIDList.Count - 1);
            return aDrawCard;
        }

        /// <summary>
        /// Lays the draw pile out left to right, then top to bottom. With aWidth 735 and aSpace 10,
        /// each slot is 110 pixels wide, giving (735-10)/110 = 6 columns. Card 7 (index 7) lands in
        /// column 1 of row 1.
        /// </summary>
        public void DrawDeckCardList(Graphics aGraphics, Font aCardFont, int aX, int aY, int aWidth, int aSpace, bool[] aSelected)
        {
            int aMarginX = BattleCardObject.CardWidth + aSpace;
            int aMarginY = BattleCardObject.CardHeight + aSpace;
            int aXNum = (aWidth - aSpace) / aMarginX;
            // A window narrower than one card still gets a single column, which also avoids
            // dividing by zero below.
            if (aXNum <= 0)
            {
                aXNum = 1;
            }
            for (int i = 0, j = iDeckIDList.Count; i < j; i ++)
            {

                int aDrawX = aX + ((i % aXNum) * aMarginX);
                int aDrawY = aY + ((i / aXNum) * aMarginY);
                iDeckIDList[i].Draw(aGraphics, aCardFont, aDrawX, aDrawY);

                // aSelected is indexed in parallel with iDeckIDList and must be at least as long.
                // A selected card gets a red frame 2 pixels outside its border.
                if (aSelected != null)
                {
                    if (aSelected[i])
                    {
                        aGraphics.DrawRectangle(Pens.Red, aDrawX - 2, aDrawY - 2, BattleCardObject.CardWidth + 4, BattleCardObject.CardHeight + 4);
                    }
                }
            }
        }

        /// <summary>
        /// Uses exactly the same grid math as DrawDeckCardList, so the returned index matches the
        /// painted card and the caller's selection array.
        /// </summary>
        public int ClickDrawDeckCardList(int aX, int aY, int aWidth, int aSpace, int aClickX, int aClickY)
        {
            int aMarginX = BattleCardObject.CardWidth + aSpace;
            int aMarginY = BattleCardObject.CardHeight + aSpace;
            int aXNum = (aWidth - aSpace) / aMarginX;
            if (aXNum <= 0)
            {
                aXNum = 1;
            }
            for (int i = 0, j = iDeckIDList.Count; i < j; i ++)
            {
                int aDrawX = aX + ((i % aXNum) * aMarginX);
                int aDrawY = aY + ((i / aXNum) * aMarginY);
                Rectangle aDrawArea = new Rectangle(aDrawX, aDrawY, BattleCardObject.CardWidth, BattleCardObject.CardHeight);
                if (aDrawArea.Contains(aClickX, aClickY))
                {
                    return i;
                }
            }

            // Returned for a click in the gaps between cards or outside the grid.
            return -1;
        }
    }
}
