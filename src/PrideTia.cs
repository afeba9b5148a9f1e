/*
 * Deletes one fixed folder under the current user's roaming application-data directory, but only
 * after the user confirms with Y or N on the console, and reports the result in Japanese. Main
 * builds the path and ends early if the folder is absent. Otherwise it waits for Y or N, deletes
 * the folder recursively and then checks whether it is gone. Each normal return calls Finish first
 * and returns 0.
 */
using System;
using System.IO;

class PrideTia
{
    static int Main()
    {
        string root =
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        string target =
            Path.Combine(root, "BELTATO INC");

        Console.WriteLine("BELTATO ローカルデータ削除ツール");
        Console.WriteLine("================================");
        Console.WriteLine();

        if (!Directory.Exists(target))
        {
            Console.WriteLine("対象フォルダは存在しません:");
            Console.WriteLine("  {0}", target);
            Console.WriteLine();
            Console.WriteLine("削除する必要はありません。");

            Finish();
            return 0;
        }

        Console.WriteLine("以下のフォルダを削除します:");
        Console.WriteLine("  {0}", target);
        Console.WriteLine();
        Console.WriteLine("削除されるデータ:");
        Console.WriteLine("  ・ログイン情報");
        Console.WriteLine("  ・アプリ設定");
        Console.WriteLine("  ・キャッシュ");
        Console.WriteLine();
        Console.WriteLine("削除後は再ログインが必要になります。");
        Console.WriteLine();
        Console.Write("続行しますか? (Y/N): ");

        while (true)
        {
            // Passing true hides the pressed key, so the loop echoes Y or N itself. Any other key
            // is ignored and the loop keeps waiting. Letters match by key, not by case, so shifted
            // Y also counts.
            var key = Console.ReadKey(true);

            if (key.Key == ConsoleKey.Y)
            {
                Console.WriteLine("Y");
                break;
            }

            if (key.Key == ConsoleKey.N)
            {
                Console.WriteLine("N");
                Console.WriteLine();
                Console.WriteLine("削除をキャンセルしました。");

                Finish();
                return 0;
            }
        }

        Console.WriteLine();

        try
        {
            // The deletion is recursive. Two outcomes print the same in-use hint: the call throws,
            // or it returns while the folder still exists.
            Directory.Delete(target, true);

            if (!Directory.Exists(target))
            {
                Console.WriteLine("削除が完了しました: {0}", target);
            }
            else
            {
                Console.WriteLine("削除に失敗しました: {0}", target);
                Console.WriteLine("フォルダが使用中である可能性があります。");
                Console.WriteLine("BONXアプリが起動中の場合は終了してから再実行してください。");
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("削除に失敗しました: {0}", target);
            Console.WriteLine("フォルダが使用中である可能性があります。");
            Console.WriteLine("BONXアプリが起動中の場合は終了してから再実行してください。");
            Console.WriteLine("詳細: {0}", ex.Message);
        }

        Finish();
        return 0;
    }

    static void Finish()
    {
        Console.WriteLine();
        Console.Write("続行するには何かキーを押してください . . . ");
        // Waits for any key, so the output stays on screen until the user dismisses it.
        Console.ReadKey(true);
    }
}
