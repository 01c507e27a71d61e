/*
 * Rename window. On submit, the typed text is trimmed to fit a 140-unit label width and then
 * limited to a length of 12. The confirm button checks the name and sends it with C2S_NameRequire.
 * Rejected names show client message 268, and an empty name shows 11. The window stays open in
 * every case.
 */
using UnityEngine;

public class ChangeNameWnd : GUIBase
{
    public GameObject sureBtn;
    public GameObject closeBtn;
    public UIInput inputLabel;

    private void Awake()
    {
        mutualExclusion = true;
        layer = GUIZLayer.TOPWINDOW;
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn).onClick = CloseWnd;
        }
        if (sureBtn != null)
        {
            UIEventListener.Get(sureBtn).onClick = SendChangeNameMessage;
        }
        // Submitting the input runs the width trim in NewNameFieldInputChange.
        EventDelegate.Set(inputLabel.onSubmit, NewNameFieldInputChange);
    }

    protected override void HandEvent(bool _bind)
    {
        base.HandEvent(_bind);
    }

    void CloseWnd(GameObject go)
    {
        GameCenter.uIMng.ReleaseGUI(GUIType.CHANGENAME);
    }

    /// <summary>
    /// 控制输入
    /// </summary>
    public void NewNameFieldInputChange()
    {
        string _text = inputLabel.value;

        string _tempStr = string.Empty;
        float _tempActorNameWidth = 0;

        int removeBeginIndex = 0;
        // Builds the text one character at a time and measures the rendered label after each step.
        // The first index whose character pushes the width past 140 becomes the cut point. For
        // example, if the ninth character (i = 8) overflows, only the first eight are kept. The
        // label is cleared after each measurement that fits and is written again at the end.
        for (int i = 0; i < _text.Length; ++i)
        {
            _tempStr += _text[i];
            inputLabel.value = _tempStr;

            _tempActorNameWidth = NGUIMath.CalculateRelativeWidgetBounds(inputLabel.label.gameObject.transform).size.x;
            if (_tempActorNameWidth > 140f)
            {
                removeBeginIndex = i;
                break;
            }
            inputLabel.value = string.Empty;
        }

        UnityEngine.Debug.Log("11111111111111111111");
        removeBeginIndex = Mathf.Min(removeBeginIndex, _text.Length);
        // An index of 0 means either that nothing overflowed or that the very first character did;
        // in both cases the text is kept whole.
        if(removeBeginIndex > 0)
        {
            _text = _text.Remove(removeBeginIndex);
        }
        
        inputLabel.value = _text;

        inputLabel.value = BadWordChecker.CheckWordLenth(inputLabel.value, 12);
    }

    private void SendChangeNameMessage(GameObject go)
    {
        if (inputLabel != null)
        {
            string _signLowerWord = inputLabel.value;

            // Checks run in this order: text that holds both brackets, then a bad-word hit, then
            // an empty name, then ActorNameChecker. Only a name that passes every check reaches
            // the server.
            if(_signLowerWord.Contains("[") && _signLowerWord.Contains("]"))
            {
                GameCenter.messageMng.AddClientMsg(268);

                return;
            }

		    if(BadWordChecker.checkBadWord(_signLowerWord) != null)
            {
                GameCenter.messageMng.AddClientMsg(268);

                return;
            }

            if (_signLowerWord != string.Empty)
            {
                if (ActorNameChecker.CheckActorName(_signLowerWord))
                {
                    GameCenter.changeNameMng.C2S_NameRequire(_signLowerWord);
                }
                else
                {
                    GameCenter.messageMng.AddClientMsg(268);
                }

            }
            else
            {
                GameCenter.messageMng.AddClientMsg(11);
            }
            
        }
    }
}
