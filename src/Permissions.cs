/*
 * Declares two callbacks: one shares a local file by URI and name, and one hands a chosen
 * LoadProjectModel entry to a listener.
 */
namespace LorreNo
{
    public interface  IShareFile
    {
        void ShareLocalFile(string fileUri, string fileName, string title = "");
    }


    public interface IMainSaveLoadListener
    {
        void GoIntoChatRoomDirect(FileStorage.LoadProjectModel LoadProjecRoomDirect);
    }


}
