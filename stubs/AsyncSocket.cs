// Stand-in for the connection to the game's server, which is not here: nothing connects, and
// ClearConnections closes whatever the host marked as open.
public class AsyncSocket
{
    static AsyncSocket mInstance;

    public bool IsConnected;

    public static AsyncSocket Instance
    {
        get
        {
            if (mInstance == null)
                mInstance = new AsyncSocket();
            return mInstance;
        }
    }

    public void ClearConnections(bool bFlag)
    {
        IsConnected = false;
    }
}
