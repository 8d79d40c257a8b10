/*
 * Reads and writes the maze grid held in the shared mazeData fields as a text file in the
 * Лабиринты folder under the current directory. The file starts with a line holding width and
 * height. One line follows for each first index i from 0 to width, each holding height+1
 * space-separated cells. Loading reads in exactly that order, so the two methods must change
 * together. Saving also appends the name to the index file Список лабиринтов.txt, which the maze
 * list reads.
 */
namespace saveAndLoadMaze
{
    public class saveAndLoadMaze
    {
        ///Загрузка лабиринта из файла
        public static void loadMazeFromFile(string fileName)
        {
            PABCSystem.Text inputFile = default(PABCSystem.Text);
            PABCSystem.PABCSystem.TextFileInit(ref inputFile);
            PABCSystem.PABCSystem.AssignFile(inputFile, PABCSystem.PABCSystem.GetCurrentDir() + "\\Лабиринты\\" + fileName);
            PABCSystem.PABCSystem.Reset(inputFile);
            PABCSystem.PABCSystem.Read(inputFile, ref mazeData.mazeData.width);
            PABCSystem.PABCSystem.Read(inputFile, ref mazeData.mazeData.height);
            PABCSystem.PABCSystem.Readln(inputFile);
            // Both bounds are inclusive, so width 2 and height 1 mean 3 rows of 2 cells, 6 in all;
            // each maze[i] must already have height+1 slots.
            for (int i = 0; i <= mazeData.mazeData.width; i++)
            {
                for (int j = 0; j <= mazeData.mazeData.height; j++)
                {
                    PABCSystem.PABCSystem.Read(inputFile, ref mazeData.mazeData.maze[i].NullBasedArray[j]);
                }
            }
            PABCSystem.PABCSystem.CloseFile(inputFile);
        }

        ///Сохрание лабиринта в файл
        public static void saveMazeToFile(string fileName)
        {
            PABCSystem.Text outputFile = default(PABCSystem.Text);
            PABCSystem.PABCSystem.TextFileInit(ref outputFile);
            PABCSystem.PABCSystem.AssignFile(outputFile, PABCSystem.PABCSystem.GetCurrentDir() + "\\Лабиринты\\" + fileName);
            PABCSystem.PABCSystem.Rewrite(outputFile);
            PABCSystem.PABCSystem.Writeln(outputFile, mazeData.mazeData.width, ' ', mazeData.mazeData.height);
            for (int i = 0; i <= mazeData.mazeData.width; i++)
            {
                for (int j = 0; j <= mazeData.mazeData.height; j++)
                {
                    PABCSystem.PABCSystem.Write(outputFile, mazeData.mazeData.maze[i].NullBasedArray[j], ' ');
                }
                PABCSystem.PABCSystem.Writeln(outputFile);
            }
            PABCSystem.PABCSystem.CloseFile(outputFile);

            // The append runs on every save, so saving twice under one name lists that name twice
            // and the list window counts it twice.
            PABCSystem.PABCSystem.AssignFile(outputFile, PABCSystem.PABCSystem.GetCurrentDir() + "\\Лабиринты\\Список лабиринтов.txt");
            PABCSystem.PABCSystem.Append(outputFile);
            PABCSystem.PABCSystem.Writeln(outputFile, fileName);
            PABCSystem.PABCSystem.CloseFile(outputFile);
        }
    }
}
