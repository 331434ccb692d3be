/*
 * Runs a console drill of multiplication questions from the tables of 5, 8, 9 and 17 in a fixed
 * order. Each call to table_5 blocks until the product is typed, and Main returns 0 once the last
 * question is answered.
 */
using System;
using System.Windows.Forms;
namespace learn_c_sharp
{
    class Program
    {
        static int Main()
        {
            Console.WriteLine("Programme pour réviser les tables de multiplications ! LOLiLOL ...\n");
            // Every question goes through this one instance, so its wrong-answer count carries
            // over from one question to the next.
            table table = new table();
            table.table_5(5, 8);
            table.table_5(5, 6);
           table.table_5(5, 9);
            Console.WriteLine("ensuite , passons a la table préféré de toto ... table de 8 ");
           table.table_5(8, 3);
            table.table_5(8, 6);
            table.table_5(8, 9);
            table.table_5(8, 8);
            table.table_5(8, 7);
            table.table_5(8, 4);
            Console.WriteLine("ensuite , passons a la table de 9 ! la on rigole moins Monsieur TOTO ! XD");
            table.table_5(9, 4);
            table.table_5(9, 7);
            table.table_5(9, 8);
            table.table_5(9, 9);
            Console.WriteLine("ensuite , passons a la table de 17 ! la on rigole moins Monsieur TOTO ! XD");
            table.table_5(17, 6);
            return 0;

        }
    }

}
