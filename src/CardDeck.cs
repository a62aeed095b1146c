/*
 * Holds a saved deck as a list of card IDs, duplicates allowed and capped at iCardMaxNum. The list
 * is kept in ascending order, and the deck editor relies on that order to map its selection
 * indices back to list positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CardTest
{
    public class CardDeck
    {
        public List<int> iCardIDList;
        public int iCardMaxNum = 16;

        public CardDeck()
        {
            iCardIDList = new List<int>();
        }

        /// <summary>
        /// Returns false and adds nothing once the deck holds 16 cards. Re-sorting after each add
        /// keeps IDs ascending.
        /// </summary>
        public bool Add(int aCardID)
        {
            if (iCardIDList.Count >= iCardMaxNum)
            {
                return false;
            }
            iCardIDList.Add(aCardID);
            iCardIDList.Sort();
            return true;
        }

        /// <summary>
        /// Removes by list position, not by card ID. Out-of-range positions are ignored.
        /// </summary>
        public void Remove(int aIndex)
        {
            if (aIndex < 0 || aIndex >= iCardIDList.Count)
            {
                return;
            }
            iCardIDList.RemoveAt(aIndex);
        }

        public int GetCardNum(int aCardID)
        {
            int aNum = 0;
            for (int i = 0; i < iCardIDList.Count; i ++)
            {
                if (iCardIDList[i] == aCardID)
                {
                    aNum ++;
                }
            }

            return aNum;
        }

        public void Clear()
        {
            iCardIDList.Clear();
        }
    }
}
