/*
 * Tracks one fighter's hit points, a general shield, three typed protect pools, and the hand size
 * and action points granted each turn. Incoming damage is absorbed by a matching protect pool,
 * then by the shield, and only the remainder reduces HP. StartTrun clears all defences, so defence
 * gained in a turn lasts through the opponent's following turn.
 */
namespace CardTest
{
    public class BattleCharacter
    {
        public int iHP = 100;
        public int iShield;
        public const int ProtectTypeNum = 3;
        public int[] iProtect;
        public int iDrawNum = 5;
        public int iActionNum = 3;


        public BattleCharacter()
        {
            iProtect = new int[ProtectTypeNum];
            for (int i = 0; i < ProtectTypeNum; i ++)
            {
                iProtect[i] = 0;
            }
        }

        /// <summary>
        /// The shield absorbs damage first, and any overflow carries to HP. With shield 5 and
        /// damage 8, the shield goes to -3, HP drops by 3, and the shield resets to 0.
        /// </summary>
        public void Damage(int aNum)
        {
            if (iShield > 0)
            {
                iShield -= aNum;
                if (iShield < 0)
                {
                    iHP += iShield;
                    iShield = 0;
                }
            }
            else
            {
                iHP -= aNum;
            }
        }

        /// <summary>
        /// Damage of an unknown type is ignored entirely. With protect 10 of that type and 15
        /// damage, the pool goes to -5, and the remaining 5 goes through the shield-then-HP path.
        /// </summary>
        public void Damage(int aNum, int aType)
        {
            if (aType < 0 || aType >= ProtectTypeNum)
            {
                return;
            }
            if (iProtect[aType] > 0)
            {
                iProtect[aType] -= aNum;
                if (iProtect[aType] < 0)
                {
                    Damage(iProtect[aType] * -1);
                    iProtect[aType] = 0;
                }
            }
            else
            {
                Damage(aNum);
            }
        }

        /// <summary>
        /// Strips shield only. It never reaches HP, and the shield stops at 0.
        /// </summary>
        public void DamageShield(int aNum)
        {
            iShield -= aNum;
            if (iShield < 0)
            {
                iShield = 0;
            }
        }

        public void StartTrun()
        {
            iShield = 0;
            for (int i = 0; i < ProtectTypeNum; i ++)
            {
                iProtect[i] = 0;
            }
        }

        public void SetShield(int aNum)
        {
            iShield += aNum;
        }

        public void SetProtect(int aNum, int aType)
        {
            if (aType < 0 || aType >= ProtectTypeNum)
            {
                return;
            }
            iProtect[aType] += aNum;
        }

        /// <summary>
        /// Any HP of 0 or below counts as defeated.
        /// </summary>
        public bool IsCanContinue()
        {
            if (iHP <= 0)
            {
                return false;
            }
            return true;
        }
    }
}
