/// <summary>
/// Wraps the adventure config entry fetched by id from ConfigMng. It exposes the entry's name,
/// picture and lock description, each falling back to an empty string when the lookup gave null.
/// </summary>
public class AdventureInfo
{
    public  enum State
    {
        None = 0,
        Process,    //进行中 可切换
        AlwaysProcess,  //一直可刷 
        NotOpen,    //未开放
        Finish,
    }

    /// <summary>
    /// Nothing in this class assigns this field after initialisation, so CurState reads None here.
    /// </summary>
    protected State curState = State.None;
    protected AdventureRef curRef;

    public  AdventureInfo( int _id )
    {
        curRef = ConfigMng.Instance.GetAdventureRef( _id );
    }

    public string Name
    {
        get {
            return curRef == null ? string.Empty : curRef.name;
        }
    }

    public string PicName
    {
        get {
            return curRef == null ? string.Empty : curRef.pic;
        }
    }

    public State CurState {
        get {
            return curState;
        }
    }

    public string LockDes
    {
        get {
            return curRef == null ? string.Empty : curRef.opendes;
        }
    }

}
