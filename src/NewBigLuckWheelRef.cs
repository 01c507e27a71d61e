public class NewBigLuckWheelRef
{
    /// <summary>
    /// Argument order is id, item, wheel type, count, unlike the field order.
    /// </summary>
    public NewBigLuckWheelRef(int _id, int _item, int _wheelType, float _itemNum)
    {
        id = _id;
        item = _item;
        wheelType = _wheelType;
        itemNum = _itemNum;
    }

    public int id;
    public int wheelType;
    //转盘类型
    public int item;
    //获得的物品(活动 物品 ID)
    public float itemNum;
    //代表 ：新大转盘码表的 Item列 的数量
}
