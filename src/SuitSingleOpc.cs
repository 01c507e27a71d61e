/*
 * Shows one equipment suit's activation text for a player, using the count SuitNumb returns for
 * that suit's items.
 */
using UnityEngine;

public class SuitSingleOpc : MonoBehaviour
{
    public UILabel suitDes;


    public void ShowSuitUI(PlayerBaseInfo info, int suitID)
    {
        if(suitDes != null)
        {
            SuitInfo suit = new SuitInfo(suitID);
            int num = info.SuitNumb(suit.SuitItem);
            if(suitDes != null)
                suitDes.text =  suit.SuitActiveDes(num);
        }

    }

    

}
