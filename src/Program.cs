/*
 * Builds the starting data, meaning the card data manager, an eleven-card deck and a collection of
 * owned cards, then runs the deck editor as the main window with them.
 */
using System;
using System.Windows.Forms;

namespace CardTest
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //カードデータ
            CardDataManager lCardDataManager = new CardDataManager();

            //デッキの作成
            CardDeck lDeck = new CardDeck();
            // Deck entries are card IDs and may repeat, giving two of 10, six of 11, two of 101
            // and one of 111.
            lDeck.Add(10);
            lDeck.Add(10);
            lDeck.Add(11);
            lDeck.Add(11);
            lDeck.Add(11);
            lDeck.Add(11);
            lDeck.Add(11);
            lDeck.Add(11);
            lDeck.Add(101);
            lDeck.Add(101);
            lDeck.Add(111);

            //コレクション
            CardStock lCardStock = new CardStock();
            // iHaveCard maps a card ID to the number owned, here seven each of cards 10 and 11.
            lCardStock.iHaveCard[10] = 7;
            lCardStock.iHaveCard[11] = 7;

            // Visual styles and text rendering must be set before the first form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DeckEdit(lCardDataManager, lDeck, lCardStock));
        }
    }
}
