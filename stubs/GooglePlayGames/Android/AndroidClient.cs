// Plain stand-in of the Play Games plugin's Android side: the phone's one signed-in account.
namespace GooglePlayGames.Android
{
    public class AndroidClient
    {
        public string AccountName
        {
            get { return "LocalPlayer"; }
        }
    }
}
