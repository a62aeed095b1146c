/*
 * Exercises the battle model and its form. Each test builds a BattleField from a player deck and
 * the fixed AI deck through NewField. The UI tests wrap that field in a shown Form1, drive it with
 * FormDriver clicks and button presses, then read back hands, discard piles, characters, turn
 * index and action points. Painted text is checked with IsWritten, which paints the form off
 * screen and counts dark pixels on one toast line. The remaining tests call BattleCharacter,
 * CardDeck, CardDataManager and BattleCardDeck directly, without any form.
 */
using System.Drawing;
using System.Linq;
using Xunit;

namespace CardTest.Tests
{
    public class BattleTests
    {
        // DeckEdit の BattleStart と同じく、プレイヤのデッキと AI の固定デッキで戦闘を始める
        static BattleField NewField(int[] aPlayerIDs)
        {
            CardDeck lPlayerDeck = new CardDeck();
            foreach (int lID in aPlayerIDs)
            {
                lPlayerDeck.Add(lID);
            }
            CardDeck lAICardDeck = new CardDeck();
            // The AI deck is 14 cards: ten of ID 11, followed by two of 21 and two of 31.
            foreach (int lID in Enumerable.Repeat(11, 10).Concat(new[] { 21, 21, 31, 31 }))
            {
                lAICardDeck.Add(lID);
            }
            return new BattleField(new CardDataManager(), lPlayerDeck, lAICardDeck);
        }

        static Form1 ShowBattle(BattleField aField)
        {
            Form1 lForm = new Form1(aField);
            lForm.Show();
            return lForm;
        }

        // Form1 が手札を描く場所 (100 + i * 102, 下から 200) を押す
        static void ClickHandCard(Form1 aForm, int aIndex)
        {
            // The click lands 50 right of a card's left edge and 120 above the client bottom,
            // inside the card rather than on its border; index 0 gives x = 150, index 1 gives x =
            // 252.
            FormDriver.Click(aForm, 100 + aIndex * 102 + 50, aForm.ClientRectangle.Height - 200 + 80);
        }

        // Toast の aLine 行目に文字が書かれたか; 位置は Form1 と同じフォントで求める
        static bool IsWritten(Form1 aForm, bool aPlayer, int aLine)
        {
            // The fonts are created only for their Height, so the toast line spacing matches what
            // the form draws; the using blocks dispose them.
            using (Font lFont = new Font("MS UI Gothic", 20.0f))
            using (Font lCardFont = new Font("MS UI Gothic", 12.0f))
            {
                // The player's toast starts two 20-point lines below y = 250 at x = 10; the
                // enemy's starts one line below y = 170 at x = 300.
                Point lToast = aPlayer ? new Point(10, 250 + lFont.Height * 2) : new Point(300, 170 + lFont.Height);
                Rectangle lArea = new Rectangle(lToast.X, lToast.Y + lCardFont.Height * aLine, 300, lCardFont.Height);
                // A line counts as written only with strictly more than 20 dark pixels in its
                // band.
                return FormDriver.DarkPixels(FormDriver.Paint(aForm), lArea) > 20;
            }
        }

        [Fact]
        public void BattleStartDealsFiveEachOnPlayersTurn()
        {
            BattleField lField = NewField(FormDriver.StartDeck);
            BattleCardDeck lPlayer = lField.iBattleDeck[0];
            Assert.Equal(5, lPlayer.iHandCardIDList.Count);
            Assert.Equal(5, lField.iBattleDeck[1].iHandCardIDList.Count);
            // Hand and remaining deck together, sorted by ID, must equal StartDeck, which is
            // already ascending, so dealing neither lost nor duplicated a card.
            Assert.Equal(FormDriver.StartDeck, lPlayer.iHandCardIDList.Concat(lPlayer.iDeckIDList).Select(c => c.iCardID).OrderBy(c => c));
            Assert.Equal(0, lField.iTrunIndex);
            Assert.Equal(3, lField.iActionNum);
        }

        [Fact]
        public void ClickedHandCardIsPlayedWhilePointsLast()
        {
            // Five copies of ID 10 make the card at hand index 0 known whatever the deal order.
            BattleField lField = NewField(new[] { 10, 10, 10, 10, 10 });
            using (Form1 lForm = ShowBattle(lField))
            {
                // The object is captured before the click so the test can check that this same
                // instance ends up in the discard pile.
                BattleCardObject lRam = lField.iBattleDeck[0].iHandCardIDList[0];
                ClickHandCard(lForm, 0);
                // Enemy HP going from 100 to 85 means the card dealt 15, and action points going
                // from 3 to 1 means it cost 2.
                Assert.Equal(85, lField.iCharacter[1].iHP);
                Assert.Equal(1, lField.iActionNum);
                Assert.Equal(new[] { lRam }, lField.iBattleDeck[0].iDiscardIDList);
                Assert.Equal(4, lField.iBattleDeck[0].iHandCardIDList.Count);
                Assert.True(IsWritten(lForm, true, 0));

                // 残り 1 点ではコスト 2 の Ram は使えず、手札に残る
                ClickHandCard(lForm, 0);
                Assert.Equal(85, lField.iCharacter[1].iHP);
                Assert.Equal(1, lField.iActionNum);
                Assert.Equal(4, lField.iBattleDeck[0].iHandCardIDList.Count);
                // The refused play still writes a second toast line.
                Assert.True(IsWritten(lForm, true, 1));
            }
        }

        [Fact]
        public void EachCardEffectIsApplied()
        {
            BattleField lField = NewField(FormDriver.StartDeck);
            BattleCharacter lPlayer = lField.iCharacter[0];
            BattleCharacter lEnemy = lField.iCharacter[1];
            // Five points are exactly what the five cards below use, so the count ends at 0.
            lField.iActionNum = 5;
            lEnemy.SetShield(4);
            lEnemy.SetProtect(20, 0);
            // A null card returns -2 instead of being played.
            Assert.Equal(-2, lField.UseCard(null));
            foreach (int lID in new[] { 31, 11, 21, 101, 111 })
            {
                Assert.Equal(0, lField.UseCard(new BattleCardObject(lField.iCardDataManager, lID)));
            }
            // Break はブロックを 0 より下げず、Strike は HP に、Type0 Attakc は Type0 の防御に
            Assert.Equal(0, lEnemy.iShield);
            Assert.Equal(94, lEnemy.iHP);
            Assert.Equal(5, lEnemy.iProtect[0]);
            Assert.Equal(7, lPlayer.iShield);
            Assert.Equal(40, lPlayer.iProtect[0]);
            Assert.Equal(0, lField.iActionNum);
            // The played cards were built here, not taken from the hand, yet all five still land
            // in the player's discard pile.
            Assert.Equal(5, lField.iBattleDeck[0].iDiscardIDList.Count);
        }

        [Fact]
        public void NextTurnDiscardsDrawsAndPassesToEnemy()
        {
            BattleField lField = NewField(FormDriver.StartDeck);
            using (Form1 lForm = ShowBattle(lField))
            {
                BattleCharacter lEnemy = lField.iCharacter[1];
                lEnemy.SetShield(5);
                // The enemy's shield and type-2 protect are set only to show that they are cleared
                // when the turn passes to the enemy.
                lEnemy.SetProtect(4, 2);
                FormDriver.Press(lForm, "NextTurn");

                BattleCardDeck lPlayer = lField.iBattleDeck[0];
                Assert.Equal(5, lPlayer.iHandCardIDList.Count);
                Assert.Equal(5, lPlayer.iDiscardIDList.Count);
                // Of the 11-card deck, 5 were discarded and 5 drawn, leaving 1 in the draw pile.
                Assert.Single(lPlayer.iDeckIDList);
                Assert.Equal(1, lField.iTrunIndex);
                Assert.Equal(0, lEnemy.iShield);
                Assert.Equal(0, lEnemy.iProtect[2]);
                Assert.Equal(3, lField.iActionNum);
                Assert.False(FormDriver.Button(lForm, "NextTurn").Enabled);
                Assert.True(FormDriver.Button(lForm, "EnemyAction").Enabled);
            }
        }

        [Fact]
        public void EnemyActionPlaysFirstCardThenEndsTurnWithoutPoints()
        {
            BattleField lField = NewField(FormDriver.StartDeck);
            using (Form1 lForm = ShowBattle(lField))
            {
                FormDriver.Press(lForm, "NextTurn");
                BattleCardDeck lEnemyDeck = lField.iBattleDeck[1];
                BattleCardObject lFirst = lEnemyDeck.iHandCardIDList[0];
                FormDriver.Press(lForm, "EnemyAction");
                Assert.Equal(new[] { lFirst }, lEnemyDeck.iDiscardIDList);
                // One enemy play takes the points from 3 to 2.
                Assert.Equal(2, lField.iActionNum);
                Assert.True(IsWritten(lForm, false, 0));

                // AI のカードはどれもコスト 1: 3 枚使い、点のない次の一手でターンを終える
                FormDriver.Press(lForm, "EnemyAction");
                FormDriver.Press(lForm, "EnemyAction");
                // After the third play the points are 0, but the turn stays with the enemy until
                // the next press.
                Assert.Equal(1, lField.iTrunIndex);
                FormDriver.Press(lForm, "EnemyAction");
                Assert.Equal(0, lField.iTrunIndex);
                Assert.True(FormDriver.Button(lForm, "NextTurn").Enabled);
                Assert.False(FormDriver.Button(lForm, "EnemyAction").Enabled);
            }
        }

        [Fact]
        public void EnemyEndsTurnWithNoCardOrOneItCannotPay()
        {
            BattleField lField = NewField(FormDriver.StartDeck);
            using (Form1 lForm = ShowBattle(lField))
            {
                BattleCardDeck lEnemyDeck = lField.iBattleDeck[1];
                FormDriver.Press(lForm, "NextTurn");
                // With an empty hand, a single EnemyAction press hands the turn straight back to
                // the player.
                lEnemyDeck.iHandCardIDList.Clear();
                FormDriver.Press(lForm, "EnemyAction");
                Assert.Equal(0, lField.iTrunIndex);

                FormDriver.Press(lForm, "NextTurn");
                // ID 10 costs 2, so with 1 point the enemy cannot pay, the turn ends, and the
                // player's HP stays at 100.
                lEnemyDeck.iHandCardIDList.Insert(0, new BattleCardObject(lField.iCardDataManager, 10));
                lField.iActionNum = 1;
                FormDriver.Press(lForm, "EnemyAction");
                Assert.Equal(0, lField.iTrunIndex);
                Assert.Equal(100, lField.iCharacter[0].iHP);
            }
        }

        [Fact]
        public void GetStatusNamesTheWinner()
        {
            BattleField lField = NewField(FormDriver.StartDeck);
            int lWinner;
            // While both sides are alive, GetStatus returns true and reports no winner as -1.
            Assert.True(lField.GetStatus(out lWinner));
            Assert.Equal(-1, lWinner);

            lField.iCharacter[1].Damage(100);
            Assert.False(lField.GetStatus(out lWinner));
            Assert.Equal(0, lWinner);

            // With both characters already down, the expected winner is 1.
            lField.iCharacter[0].Damage(120);
            Assert.False(lField.GetStatus(out lWinner));
            Assert.Equal(1, lWinner);
        }

        [Fact]
        public void BlockAndTypedProtectAbsorbDamageFirst()
        {
            BattleCharacter lCharacter = new BattleCharacter();
            lCharacter.SetShield(10);
            // Block takes the whole 4: shield goes from 10 to 6 and HP is untouched.
            lCharacter.Damage(4);
            Assert.Equal(6, lCharacter.iShield);
            Assert.Equal(100, lCharacter.iHP);
            // Of the 10 damage, the remaining 6 block absorbs 6 and the other 4 reach HP, taking
            // it from 100 to 96.
            lCharacter.Damage(10);
            Assert.Equal(0, lCharacter.iShield);
            Assert.Equal(96, lCharacter.iHP);

            // 型の防御が先に受け、残りはブロックを通って HP へ
            lCharacter.SetProtect(10, 1);
            lCharacter.SetShield(3);
            // Type-1 protect takes 10 of the 15, block takes 3, and 2 reach HP: 96 to 94.
            lCharacter.Damage(15, 1);
            Assert.Equal(0, lCharacter.iProtect[1]);
            Assert.Equal(0, lCharacter.iShield);
            Assert.Equal(94, lCharacter.iHP);

            // その型の防御がなくてもブロックが受ける; 不正な型は何もしない
            lCharacter.SetShield(5);
            // Type 2 has no protect left, so block absorbs all 5 and goes from 5 to 0.
            lCharacter.Damage(5, 2);
            lCharacter.Damage(5, 3);
            lCharacter.Damage(5, -1);
            Assert.Equal(0, lCharacter.iShield);
            Assert.Equal(94, lCharacter.iHP);
        }

        [Fact]
        public void CardDeckKeepsSixteenSortedAndIgnoresBadIndex()
        {
            CardDeck lDeck = new CardDeck();
            for (int i = 0; i < 16; i++)
            {
                // IDs 100 down to 85 are added, and all 16 adds succeed.
                Assert.True(lDeck.Add(100 - i));
            }
            // A 17th add is refused with false.
            Assert.False(lDeck.Add(1));
            lDeck.Remove(-1);
            lDeck.Remove(16);
            // The list comes back ascending, from 85 to 100, and the out-of-range removals left it
            // unchanged.
            Assert.Equal(Enumerable.Range(85, 16), lDeck.iCardIDList);
        }

        [Fact]
        public void CardDataManagerGivesNullOutsideIds()
        {
            CardDataManager lManager = new CardDataManager();
            Assert.Null(lManager.GetCardData(-1));
            // IDs just outside either end of the table give null.
            Assert.Null(lManager.GetCardData(CardDataManager.CardMaxNum));
        }

        [Fact]
        public void DrawShufflesDiscardBackWhenDeckRunsOut()
        {
            BattleCardDeck lDeck = new BattleCardDeck(new CardDataManager());
            lDeck.AddDeck(10);
            lDeck.AddDeck(11);
            lDeck.AddDeck(101);
            lDeck.DrawCard(2);
            lDeck.CleanUp();
            // The one card left in the draw pile is drawn first; the two discarded cards are then
            // shuffled back and one of them is drawn, leaving hand 2, deck 1 and discard 0.
            lDeck.DrawCard(2);
            Assert.Equal(2, lDeck.iHandCardIDList.Count);
            Assert.Single(lDeck.iDeckIDList);
            Assert.Empty(lDeck.iDiscardIDList);

            // 山札も捨て札も尽きたら、あるだけ引いて止まる
            lDeck.DrawCard(5);
            // Only one card remains anywhere, so asking for 5 brings the hand to 3.
            Assert.Equal(3, lDeck.iHandCardIDList.Count);
            Assert.Empty(lDeck.iDeckIDList);
        }
    }
}
