/*
 * Shows one row of the role center record table. SetItemInfo writes a title and nine preformatted
 * strings into fixed labels, in order from count and result to breaks. A node given through
 * SetUINode is used as is; otherwise the first call builds one from the transform.
 */
using UnityEngine;

public class RoleCenterRecordItem : BaseUIItem{
    
    private RoleCenterRecordItemUINode ui ;
    
    public int index {get; private set;} 
    
    public void  SetUINode(RoleCenterRecordItemUINode uiNode){
       ui = uiNode;
    }

    public void  SetItemInfo(int idx ,string title,string s_1,string s_2,string s_3,string s_4,string s_5,string s_6,string s_7,string s_8,string s_9){
       if(ui == null){
           ui = new RoleCenterRecordItemUINode();
           ui.InitListen(transform);
       }
       index = idx ;
       ui.Label_Title.text = title;
       ui.Label_Num.text = s_1 ;
       ui.Label_Result.text = s_2;
       ui.Label_WinRat.text = s_3 ;
       ui.Label_PerScore.text = s_4;
       ui.Label_MvpTimes.text = s_5 ;
       ui.Label_GoalTimes.text = s_6 ;
       ui.Label_Assistant.text = s_7 ;
       ui.Label_Block.text = s_8;
       ui.Label_Break.text = s_9 ;
    }
	
}
