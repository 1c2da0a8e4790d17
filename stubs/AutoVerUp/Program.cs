// Stand-in for the updater AutoVerUp.exe, which the main program starts from its own folder
// (ヘルプ → 最新バージョンの確認, "AutoVerUp.exe /update") and whose exit code it reads:
// 3 means "updated, close the program"; any other code means nothing changed.
// This stand-in has no update source, so it always finds no update and exits with 0.
// It shows no window, so the caller (which waits for it) continues at once.

namespace AutoVerUp
{
    static class Program
    {
        const int NoUpdate = 0;

        static int Main(string[] args)
        {
            return NoUpdate;
        }
    }
}
