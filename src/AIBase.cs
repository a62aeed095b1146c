/*
 * Plays for the side whose turn it is. It always tries the first card in hand, and it ends the
 * turn once it can do nothing more.
 */
using System;
using System.Linq;

namespace CardTest
{
    class AIBase
    {
        public AIBase()
        {
        }

        /// <summary>
        /// Returns the played card. Returns null after calling NextTrun when no action points
        /// remain, when the hand is empty, or when UseCard refuses the card, for example a cost of
        /// 2 with only 1 point left.
        /// </summary>
        public virtual BattleCardObject ActionUseCard(BattleField aBattleField)
        {
            if (aBattleField.iActionNum <= 0)
            {
                aBattleField.NextTrun();
                return null;
            }
            
            BattleCardDeck aBattleCardDeck = aBattleField.GetCurrentBattleCardDeck();
            BattleCardObject aBattleCardObject = null;

            if (aBattleCardDeck.iHandCardIDList.Count <= 0)
            {
                aBattleField.NextTrun();
                return null;
            }
            aBattleCardObject = aBattleCardDeck.iHandCardIDList[0];

            int aResult = aBattleField.UseCard(aBattleCardObject);
            if (aResult < 0)
            {
                aBattleField.NextTrun();
                return null;
            }
            return aBattleCardObject;
        }
    }
}
