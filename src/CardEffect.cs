/*
 * Defines what a card does when played. The base class does nothing and has no text. Each subclass
 * stores its amounts and, in DoEffect, calls one BattleCharacter method on either the opponent
 * (aTarget) or the player (aSelf). GetText builds the description painted on the card face from
 * those same amounts, so the text follows any change to the values.
 */
using System;

namespace CardTest
{
    public class CardEffect
    {
        public virtual void DoEffect(BattleCharacter aTarget, BattleCharacter aSelf)
        {
        }

        public virtual string GetText()
        {
            return "";
        }
    }

    public class CardDamageEffect : CardEffect
    {
        /// <summary>
        /// The default of 2 applies only through the parameterless constructor.
        /// </summary>
        public int iDamageValue = 2;

        public CardDamageEffect() { }
        public CardDamageEffect(int aDamageValue)
        {
            iDamageValue = aDamageValue;
        }

        /// <summary>
        /// Goes through the target's shield before touching HP.
        /// </summary>
        public override void DoEffect(BattleCharacter aTarget, BattleCharacter aSelf)
        {
            aTarget.Damage(iDamageValue);
        }

        public override string GetText()
        {
            return iDamageValue + "Damageを与える。";
        }
    }

    public class CardTypeDamageEffect : CardEffect
    {
        public int iDamageValue = 6;
        public int iDamageType;

        public CardTypeDamageEffect() { }
        public CardTypeDamageEffect(int aDamageValue, int aDamageType)
        {
            iDamageValue = aDamageValue;
            iDamageType = aDamageType;
        }

        /// <summary>
        /// Routed through the target's protect pool for iDamageType first. A type outside 0..2
        /// makes the hit do nothing.
        /// </summary>
        public override void DoEffect(BattleCharacter aTarget, BattleCharacter aSelf)
        {
            aTarget.Damage(iDamageValue, iDamageType);
        }

        public override string GetText()
        {
            return "Type" + iDamageType + "の" + iDamageValue + "Damageを与える。";
        }
    }

    public class CardShieldDamageEffect : CardEffect
    {
        public int iDamageValue = 4;

        public CardShieldDamageEffect() { }
        public CardShieldDamageEffect(int aDamageValue)
        {
            iDamageValue = aDamageValue;
        }

        /// <summary>
        /// Reduces only the target's shield and never goes below 0, so it has no effect on an
        /// unshielded target.
        /// </summary>
        public override void DoEffect(BattleCharacter aTarget, BattleCharacter aSelf)
        {
            aTarget.DamageShield(iDamageValue);
        }

        public override string GetText()
        {
            return "Blockに" + iDamageValue + "Damageを与える。";
        }
    }

    public class CardShieldEffect : CardEffect
    {
        public int iShieldValue = 2;

        public CardShieldEffect() { }
        public CardShieldEffect(int aShieldValue)
        {
            iShieldValue = aShieldValue;
        }

        /// <summary>
        /// Adds to the player's own shield, which stacks with earlier shield gained this turn until
        /// the player's next StartTrun.
        /// </summary>
        public override void DoEffect(BattleCharacter aTarget, BattleCharacter aSelf)
        {
            aSelf.SetShield(iShieldValue);
        }

        public override string GetText()
        {
            return iShieldValue + "Blockを得る";
        }
    }

    public class CardProtectEffect : CardEffect
    {
        public int iProtectValue = 6;
        public int iProtectType;

        public CardProtectEffect() { }
        public CardProtectEffect(int aProtectValue, int aProtectType)
        {
            iProtectValue = aProtectValue;
            iProtectType = aProtectType;
        }

        /// <summary>
        /// Adds to the player's protect pool of the given type. A type outside 0..2 is ignored by
        /// SetProtect.
        /// </summary>
        public override void DoEffect(BattleCharacter aTarget, BattleCharacter aSelf)
        {
            aSelf.SetProtect(iProtectValue, iProtectType);
        }

        public override string GetText()
        {
            return "Type" + iProtectType + "の" + iProtectValue + "Blockを得る";
        }
    }
}
