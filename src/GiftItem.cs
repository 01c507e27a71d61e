/*
 * Drives one gift card in a popout reward display. FillInfo stores the item, activates the card,
 * decides whether the card back shows, sets the tween target and timing, and parents the card
 * under the grid. FilpReward later shows the front, fills the child ItemUI and turns on the effect
 * for gold or red items. FigureLocalPosition computes each card's centred slot from its index and
 * the total count.
 */
using UnityEngine;

public class GiftItem : MonoBehaviour
{
    public GameObject effect;
    public UIGrid firstGrid;
    public GameObject front;
    public UISprite back;
    public float showDelay = 0.3f;
    protected EquipmentInfo curInfo;

    public void FillInfo(EquipmentInfo _info, PopoutGifts.PoPoutGiftsMode _mode, int _index, int _count,bool _isStopPlaying)
    {
        curInfo = _info;
        gameObject.SetActive(true);
        // Gather mode without playback, or a stopped playback, hides the back; zero tween
        // durations make the move, scale and flip finish at once.
        bool _modeIsGather = _mode == PopoutGifts.PoPoutGiftsMode.GATHERNOPLAY || _isStopPlaying;
        back.gameObject.SetActive(!_modeIsGather);
        TweenPosition tp = gameObject.GetComponent<TweenPosition>();
        if (tp != null)
        {
           
            if (_isStopPlaying)
            {
                tp.duration = 0;
                TweenScale ts = gameObject.GetComponent<TweenScale>();
                if (ts != null)
                {
                    ts.duration = 0;
                }
            }         
             tp.to = FigureLocalPosition( _index, _count);
            TweenRotation tr = gameObject.GetComponent<TweenRotation>();
            if (tr != null)
            {
                // The flip waits for the move plus showDelay, for example 0.5 + 0.3 = 0.8 s;
                // gathered cards flip with no delay.
                tr.delay = !_modeIsGather ? (tp.duration + showDelay) : 0;
                if (_isStopPlaying)
                {
                    tr.duration = 0;
                }
            }

        }

        gameObject.transform.parent = firstGrid.transform;

    }

    public void FilpReward()
    {
        back.gameObject.SetActive(false);
        front.SetActive(true);
        if (curInfo == null)
        {
            return;
        }
        ItemUI _itemUI = null;
        _itemUI = gameObject.GetComponentInChildren<ItemUI>();
        if (_itemUI != null)
        {
            _itemUI.FillInfo(curInfo);
            _itemUI.ShowName();
        }

        PlayEff(gameObject, curInfo);
    }

    private void PlayEff(GameObject go, EquipmentInfo _info)
    {
        // The colour is only tested against clear to decide whether the effect is shown; it is not
        // applied to the effect.
        Color _c = SetParticalColor(_info);
        if (_c != Color.clear)
        {
            effect.SetActive(true);
        }
    }

    protected Color SetParticalColor(EquipmentInfo _info)
    {
        switch (_info.Quality)
        {
            case (int)ItemQuality.WHITE:
            case (int)ItemQuality.PURPLE:
            case (int)ItemQuality.GRIFFIN_GREEN:
                return Color.clear;
            case (int)ItemQuality.GOLD:
                return Color.HSVToRGB(130, 130, 130, true);
            case (int)ItemQuality.RED:
                return Color.yellow;
            default:
                return Color.clear;
        }
    }

    /// <summary>
    /// _curNum is a 1-based index. With maxPerLine 5 and count 7, card 7 is in row 2 at position 2
    /// of a last row of 2, so x = w - w/2 = w/2 and y = -h + h/2 = -h/2. Card 1 is in a full row,
    /// offset by -2w, so x = -2w, which centres a row of five cells.
    /// </summary>
    protected Vector3 FigureLocalPosition( int _curNum, int _count)
    { 
        //居中对齐
        float curLine = _curNum / ((float)firstGrid.maxPerLine);      
        int _curLine = Mathf.CeilToInt(curLine); //当前的行   
        int _lineNum = _curNum % (firstGrid.maxPerLine) == 0 ? firstGrid.maxPerLine : _curNum % firstGrid.maxPerLine;//当前行的第几个
        int _lastLineCount = _count % (firstGrid.maxPerLine) == 0? firstGrid.maxPerLine: _count % (firstGrid.maxPerLine);//最后一行的个数  
        curLine = (_count / (float)firstGrid.maxPerLine);  
        int _line = Mathf.CeilToInt(curLine); //总行数
        float lastLineOffsetXPos = 0;//计算最后一行距离预设位置的偏移量
        if (_line-_curLine > 0)
        {
            lastLineOffsetXPos = -4 * (firstGrid.cellWidth / 2);
        }
        else
        {
            lastLineOffsetXPos = -firstGrid.cellWidth/2 * (_lastLineCount - 1);//最后一行的X偏移预设位置
        }
        float curLineYOffsetPos = firstGrid.cellHeight / 2 * (_line - 1);//当前行与该行预设的Y的偏移   
        float x = (_lineNum - 1) * firstGrid.cellWidth + lastLineOffsetXPos;
        // Rows step by cellHeight, and the block is centred using cellHeight.
        float y = -(_curLine - 1) * firstGrid.cellHeight + curLineYOffsetPos;
        return new Vector3(x,y);
    }
}
