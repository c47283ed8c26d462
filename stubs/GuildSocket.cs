// Stand-in for the connection to the guild server, which is not here: nothing connects, and
// ClearConnections closes whatever the host marked as open.
public class GuildSocket
{
    static GuildSocket mInstance;

    public bool IsConnected;

    public static GuildSocket Instance
    {
        get
        {
            if (mInstance == null)
                mInstance = new GuildSocket();
            return mInstance;
        }
    }

    public void ClearConnections(bool bFlag)
    {
        IsConnected = false;
    }
}
