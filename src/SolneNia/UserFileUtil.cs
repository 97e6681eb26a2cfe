/*
 * Reveals a file by calling FileUtil.ShowFile with the user's ShowFileInExplorer setting.
 */
using SolneNia.Util;


namespace SolneNia
{
    public static class UserFileUtil
    {

        public static void ShowFile(string filename)
        {
            FileUtil.ShowFile(filename, Settings.Default.ShowFileInExplorer);
        }
    }
}
