namespace BrataRen.Framework.Services;

public interface INotification : IProvider
{
    void Init();
    void RegisterNotificationService();
}

/// <summary>Notifications; their OS side is not here.</summary>
public class NotificationProvider : INotification
{
    public void Init()
    {
    }

    public void RegisterNotificationService()
    {
    }
}
