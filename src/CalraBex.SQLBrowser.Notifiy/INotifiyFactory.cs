/*
 * Declares a factory contract whose one method returns a Notifiy instance.
 */
namespace CalraBex.SQLBrowser.Notifiy
{
    public interface INotifiyFactory
    {
        Notifiy Create();
    }
}
