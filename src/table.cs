/*
 * Asks a product on the console and re-asks until the typed integer matches it. table_5 runs the
 * loop, and lire_reponse supplies each parsed number. nb_rep escalates the reply to successive
 * wrong answers, showing a message box on the third and starting over.
 */
using System;
using System.Windows.Forms;
namespace learn_c_sharp
{
    internal class table
    {
        /// <summary>
        /// Goes 0, 1, 2 and back to 0 only after the message box; a right answer leaves it as is,
        /// so the next question can start mid-cycle.
        /// </summary>
        public  int nb_rep;
        public int[] nbr_autorise = new int[]
        {0,1,2,3,4,5,6,7,8,9,10,
            11,12,13,14,15,16,17,18,19,20,
            21,22,23,24,25,26,27,28,29,30,
            31,32,33,34,35,36,37,38};

        public String[] operat = new string[]
        {"5 * 1", "5 * 2", "5 * 3", "5 * 4", "5 * 5", "5 * 6", "5 * 7", "5 * 8", "5 * 9", "5 * 10"};

        public String[] result_tab5 = new string[]
            {"5", "10", "15", "20", "25", " 30", "35", "40", " 45", " 50"};

        public int table_5(int multi1, int multi2)

        {
            Console.WriteLine(multi1.ToString() + "x" + multi2.ToString() + "= ?");
            int computer_response = multi1 * multi2;
            int response = lire_reponse();
            // One pass can read twice: for 5x8 with nb_rep at 0 and answers 41 then 42, the first
            // branch rejects 41 and reads 42 (nb_rep 1), then the second rejects 42 and reads a
            // third answer (nb_rep 2).
            while (response != computer_response)
            {
                if (nb_rep == 0 && response != computer_response)
                {
                    Console.WriteLine("faux !cela ne fait pas "+response.ToString()+ " grosse pédale !");
                    Console.WriteLine(multi1.ToString() + "x" + multi2.ToString() + "= ?");
                    response = lire_reponse();
                    nb_rep++; 
                }
                if (nb_rep == 1 && response != computer_response)
                {
                    Console.WriteLine("faux!cela ne fait pas " + response.ToString() + " TOTO passe en zone rouge ! Il perd son métier et ses liberté ! et oui mon toto ! ");
                    Console.WriteLine(multi1.ToString() + "x" + multi2.ToString() + "= ?");
                    response = lire_reponse();
                    nb_rep++; 
                }
                // This branch reads no new answer, and resetting nb_rep makes the next pass reject
                // the same response again through the first branch.
                if (nb_rep == 2 && response != computer_response)
                {
                    Console.WriteLine(" JE VAIS CRAQUEEERRRRR !!!!!  TOTO PASSE EN ZONE NOIR ! C EST PERDU , IL FAUT APPRENDRE CES TABLES !\n");
                    Console.WriteLine("********************  BUG DE WINDOWS   *******************");

                    string message = "MAXIME EST UN CACA BOUDIN ?";
                    string title = "GROS BUG DE WINDOWS DE MERDE DE CHIASSE DE TRACE DE PNEU ! xd ";
                    
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    
                    // The button pressed is ignored, so either choice continues the drill.
                    MessageBox.Show(message,title,buttons,MessageBoxIcon.Stop);
                    nb_rep = 0;
                    
                }
                // Checked last so that a match read inside any branch above ends the loop in the
                // same pass.
                if (response == computer_response)
                {
                    Console.WriteLine(computer_response.ToString() + ", très bien ZAZA !");
                    break;
                }
            }

            return response;
        }

        /// <summary>
        /// Reads lines until one holds a number; a line that doesn't is read past. At the end of
        /// the input the drill can't go on, so the program stops with exit code 1.
        /// </summary>
        int lire_reponse()
        {
            string line;
            int response;
            // TryParse accepts a sign and surrounding spaces, so " 40 " counts as 40, while "40.0"
            // or an empty line is skipped.
            while ((line = Console.ReadLine()) != null)
                if (int.TryParse(line, out response))
                    return response;
            Environment.Exit(1);
            return 0;
        }
    }
}
