/*
 * Stores one card definition with an ID, name, cost and a single effect. Use and GetEffectText
 * forward to the effect, and do nothing or return empty text when no effect has been set.
 */
namespace CardTest
{
    public class CardData
    {
        public int iID = -1;
        public string iName = "Nothing";
        public int iCost = 1;

        private CardEffect iEffect;

        public CardData()
        {

        }

        public void SetEffect(CardEffect aEffect)
        {
            iEffect = aEffect;
        }

        public void Use(BattleCharacter aTarget, BattleCharacter aSelf)
        {
            if (iEffect != null)
            {
                iEffect.DoEffect(aTarget, aSelf);
            }
        }

        public string GetEffectText()
        {
            if (iEffect != null)
            {
                return iEffect.GetText();
            }
            return "";
        }
    }
}
