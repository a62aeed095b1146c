/*
 * Counts owned copies of each card, indexed by card ID over the same 256 slots as CardDataManager.
 */
namespace CardTest
{
    public class CardStock
    {
        public int[] iHaveCard;

        public CardStock()
        {
            iHaveCard = new int[CardDataManager.CardMaxNum];

            for (int i = 0; i < CardDataManager.CardMaxNum; i++)
            {
                iHaveCard[i] = 0;
            }
        }
    }
}
