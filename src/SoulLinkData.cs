/*
 * Holds one soul-link slot from the server: linked id, hole position, property type and value,
 * converted to int and ActorPropertyTag.
 */
using st.net.NetBase;

public class SoulLinkData
{
    public int linkID;
    public int position;
    public int propValue;

    public ActorPropertyTag tag;

    public SoulLinkData() { }


    public SoulLinkData(entourage_soul_link _data)
    {
        this.linkID = (int)_data.entourage_id;
        this.position = (int)_data.hole_site;
        this.propValue = (int)_data.prop_value;
        this.tag = (ActorPropertyTag)(int)_data.prop_type;
    }
}
