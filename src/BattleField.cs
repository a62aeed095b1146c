/*
 * Runs a two-player card battle. Index 0 is the player and index 1 is the opponent, and each side
 * has its own character and shuffled battle deck. Construction deals both opening hands and starts
 * player 0's turn. UseCard spends action points and moves a played card to the discard pile.
 * NextTrun discards the current hand, refills it, and hands play to the other side with fresh
 * action points and cleared defences. GetStatus reports when either side's HP has run out.
 */
using System.Collections.Generic;

namespace CardTest
{
    public class BattleField
    {
        public CardDataManager iCardDataManager;

        public BattleCharacter[] iCharacter;

        public CardDeck[] iCardDeck;
        public BattleCardDeck[] iBattleDeck;
        /// <summary>
        /// Action points left in the current turn. They are reset from the active character's
        /// iActionNum on every turn change.
        /// </summary>
        public int iActionNum;
        public int iTrunIndex;

        public BattleField(CardDataManager aCardDataManager, CardDeck aPlayerCardDeck, CardDeck aEnemyCardDeck)
        {
            iCardDataManager = aCardDataManager;
            iCharacter = new BattleCharacter[2];
            iCardDeck = new CardDeck[2];
            iBattleDeck = new BattleCardDeck[2];

            iCharacter[0] = new BattleCharacter();
            iCharacter[1] = new BattleCharacter();

            iCardDeck[0] = aPlayerCardDeck;
            iBattleDeck[0] = new BattleCardDeck(iCardDataManager, aPlayerCardDeck);

            iCardDeck[1] = aEnemyCardDeck;
            iBattleDeck[1] = new BattleCardDeck(iCardDataManager, aEnemyCardDeck);

            iTrunIndex = 0;
            iBattleDeck[0].DrawCard(iCharacter[0].iDrawNum);
            iBattleDeck[1].DrawCard(iCharacter[1].iDrawNum);

            iCharacter[iTrunIndex].StartTrun();
            iActionNum= iCharacter[iTrunIndex].iActionNum;
        }

        /// <summary>
        /// The ending player draws its next hand now, so that hand is ready when its turn comes
        /// round again. The new player's defences are cleared before its action points are set.
        /// </summary>
        public void NextTrun()
        {
            iBattleDeck[iTrunIndex].CleanUp();
            iBattleDeck[iTrunIndex].DrawCard(iCharacter[iTrunIndex].iDrawNum);
            iTrunIndex = GetTargetIndex();
            iCharacter[iTrunIndex].StartTrun();

            iActionNum = iCharacter[iTrunIndex].iActionNum;
        }

        /// <summary>
        /// The opponent of the side whose turn it is. The modulo flips between 0 and 1.
        /// </summary>
        public int GetTargetIndex()
        {
            return ((iTrunIndex + 1) % 2);
        }

        public BattleCardDeck GetCurrentBattleCardDeck()
        {
            return iBattleDeck[iTrunIndex];
        }

        /// <summary>
        /// Returns -2 for a null card, -3 when the cost exceeds the remaining points, and 0 on
        /// success. With 3 points, a cost-2 card leaves 1, so a second cost-2 card is refused.
        /// </summary>
        public int UseCard(BattleCardObject aBattleCardObject)
        {
            if (aBattleCardObject == null)
            {
                return -2;
            }

            if (iActionNum - aBattleCardObject.GetCost() < 0)
            {
                return -3;
            }
            iActionNum -= aBattleCardObject.GetCost();

            aBattleCardObject.Use(iCharacter[GetTargetIndex()], iCharacter[iTrunIndex]);

            BattleCardDeck aBattleCardDeck = GetCurrentBattleCardDeck();
            // The effect is applied before the card leaves the hand. Afterwards it sits in the
            // discard pile until a reshuffle.
            aBattleCardDeck.iDiscardIDList.Add(aBattleCardObject);
            aBattleCardDeck.iHandCardIDList.Remove(aBattleCardObject);
            return 0;
        }

        /// <summary>
        /// Returns true while both sides can fight. Player 0 is checked first, so if both are at 0
        /// HP the winner is reported as 1.
        /// </summary>
        public bool GetStatus(out int aWinnerPlayerIndex)
        {
            if (iCharacter[0].IsCanContinue() == false)
            {
                aWinnerPlayerIndex = 1;
                return false;
            }
            if (iCharacter[1].IsCanContinue() == false)
            {
                aWinnerPlayerIndex = 0;
                return false;
            }
            aWinnerPlayerIndex = -1;
            return true;
        }
    }
}
