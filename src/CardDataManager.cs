/*
 * Registers every card definition in a fixed 256-slot table whose index is the card ID. The
 * constructor clears the table and fills it with the built-in cards, each with a name, one effect
 * and a cost. GetCardData is the lookup used by cards during play and in the editors. It returns
 * null for out-of-range or unregistered IDs, and callers treat null as an empty card.
 */
namespace CardTest
{
    public class CardDataManager
    {
        /// <summary>
        /// Also sizes CardStock's ownership table, so both arrays share the same ID range.
        /// </summary>
        public static int CardMaxNum = 256;
        public CardData[] iCardData;

        public CardDataManager()
        {
            iCardData = new CardData[CardMaxNum];

            for (int i = 0; i < CardMaxNum; i ++)
            {
                iCardData[i] = null;
            }

            innerInit();
        }

        private void innerInit()
        {
            // Only Ram and Strike pass an explicit cost. Every other card takes the default cost
            // of 1.
            innerAddCardData(10, "Ram", new CardDamageEffect(15), 2);
            innerAddCardData(11, "Strike", new CardDamageEffect(6), 1);

            innerAddCardData(21, "Type0 Attakc", new CardTypeDamageEffect(15, 0));
            innerAddCardData(22, "Type1 Attakc", new CardTypeDamageEffect(15, 1));
            innerAddCardData(23, "Type2 Attakc", new CardTypeDamageEffect(15, 2));

            innerAddCardData(31, "Break", new CardShieldDamageEffect(10));

            innerAddCardData(101, "Guard", new CardShieldEffect(7));

            innerAddCardData(111, "Protect1", new CardProtectEffect(40, 0));
            innerAddCardData(112, "Protect1", new CardProtectEffect(40, 1));
            innerAddCardData(113, "Protect2", new CardProtectEffect(40, 2));
        }

        /// <summary>
        /// Silently skips IDs outside 0..255. Registering an ID twice replaces the earlier
        /// definition.
        /// </summary>
        private void innerAddCardData(int aID, string aCardName, CardEffect aCardEffect, int aCost = 1)
        {
            if (aID < 0 || aID >= CardMaxNum)
            {
                return;
            }
            CardData aCardData = new CardData();
            aCardData.iName = aCardName;
            aCardData.iID = aID;
            aCardData.iCost = aCost;
            aCardData.SetEffect(aCardEffect);

            Remove(aID);

            iCardData[aID] = aCardData;
        }

        public void Remove(int aID)
        {
            if (aID < 0 || aID >= CardMaxNum)
            {
                return;
            }
            if (iCardData[aID] != null)
            {
                iCardData[aID] = null;
            }
        }

        public CardData GetCardData(int aID)
        {
            if (aID < 0 || aID >= CardMaxNum)
            {
                return null;
            }
            return iCardData[aID];
        }
    }
}
