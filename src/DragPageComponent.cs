/*
 * Drives a looping horizontal pager: dragging the collider slides movePanel, and on release the
 * summed drag picks a slide of one distance left, one distance right, or a return to where the
 * press began. Update eases the panel to targetPos and then calls MoveFinished. MoveFinished
 * rotates arrayItem one place, re-lays the items, moves currPage within 1..maxPage and hands the
 * centre item to changeTransInfo. isPlaying locks out input for the whole slide. List order tracks
 * x position: slot CenterIndex holds the centred item, and its neighbours are spaced by distance.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 拖拽翻页方法。
/// </summary>
public class DragPageComponent : MonoBehaviour
{
	/// <summary>
	/// This 1-based page counter wraps between 1 and maxPage; maxPage is fixed at 3 and does not
	/// follow arrayItem.Count.
	/// </summary>
	private int currPage = 1;
	private int maxPage = 3;

	public GameObject dragCollider;
	public List<GameObject> arrayItem;
	public Transform movePanel;
	/// <summary>
	/// This is the minimum summed x drag, in either direction, that turns a release into a page
	/// change; smaller drags spring back.
	/// </summary>
	public float moveCount = 50f;
	public float moveSpeed = 5;
	public float distance = 900f;
	private GameObject[] pageItem;
	
	private int currPageIndex;
    
    public int GetPageIndex
    {
        get 
        {
            int returnIndex = this.currPageIndex;
            if (returnIndex < 0)
            {
                returnIndex = 0;
            }
            return returnIndex;
        }
        private set
        {
        }
    }
	
    /// <summary>
    /// 变换委托方法。
    /// </summary>
    /// <param name="go">g.</param>
    /// <param name="page">页码。</param>
    public delegate void ChangeTransInfo (GameObject go,int page);
    /// <summary>
    /// 初始化委托方法。
    /// </summary>
    /// <param name="go">g.</param>
    /// <param name="page">页码。</param>
    public delegate void InitTransInfo (GameObject[] go,int page);

    /// <summary>
    /// 初始化变换信息组件。
    /// </summary>
    public DragPageComponent.InitTransInfo initTransInfo;
    /// <summary>
    /// Component of the custom event delegation.
    /// </summary>
	public DragPageComponent.ChangeTransInfo changeTransInfo;
	
	/// <summary>
	/// Summed x drag since the current press began, compared against moveCount on release.
	/// </summary>
	private float deltaCount;
	/// <summary>
	/// Panel position captured at press time; every slide target is measured from it, not from the
	/// dragged position.
	/// </summary>
	private Vector3 identityPos;
	private Vector3 targetPos;
	private bool isPress;
	/// <summary>
	/// True while Update animates; drag, press and the public move calls are all ignored meanwhile.
	/// </summary>
	private bool isPlaying;
	private DragPageComponent.MoveState moveState;
    
    /// <summary>
    /// 中心页码。
    /// </summary>
    private int CenterIndex
    {
        get 
        {
            // Middle slot of the list: 3 or 4 items give 1, 5 give 2, and an empty list would give
            // -1, clamped to 0.
            int index = (arrayItem.Count+1)/2-1;
            if(index<0)
            {
                index = 0;
            }
            return index;
        }
        set
        {
            
        }
    }
	
    /// <summary>
    /// 初始化。
    /// </summary>
	private void Start()
	{
		currPageIndex = 0;
        UIEventListener.Get(dragCollider).onDrag = DragPanel;
        UIEventListener.Get(dragCollider).onPress = PressCollider;

        this.InitArrayItemPosition();
	}

    /// <summary>
    /// 每帧执行移动物体。
    /// </summary>
	private void Update()
	{
		if (isPlaying)
		{
			// MoveTowards lands exactly on targetPos once the gap is no larger than one step, so
			// the zero check fires on the next frame; e.g. moveSpeed 5 at 60 fps steps about 41.7
			// units and covers a 900 slide in about 22 frames.
			float distan = Vector3.Distance(movePanel.localPosition, targetPos);
			if (distan <= 0)
			{
				movePanel.localPosition = targetPos;
				MoveFinished();
			}
			else
			{
				movePanel.localPosition = Vector3.MoveTowards(movePanel.localPosition, targetPos, Time.deltaTime * 500 * moveSpeed);
			}
		}
	}

    /// <summary>
    /// 设定初始页码。
    /// </summary>
    /// <param name="index">Index.</param>
	public void SetInitPageIndex(int index)
	{
		if (index > arrayItem.Count - 1 || index < 0)
		{
            Debuger.Log("----->>SetInitPageIndex  传入 index 越界" + index,LogColor.Orange);
			return;
		}

		// currPage becomes index + 1 and wraps to 1 above maxPage; e.g. index 3 with maxPage 3
		// gives page 1.
		currPage = index + 1;
		if (currPage < 1)
		{
			currPage = maxPage;
		}
		if (currPage > maxPage)
		{
			currPage = 1;
		}
		
		if (index == 0)
		{
			return;
		}
		
		// When this runs after Start, rotating left by index moves item index into the centre;
		// e.g. Start leaves three items as [C, A, B], and index 1 turns that into [A, B, C],
		// centring B.
		for (int i = 0; i < index; i++)
		{
			GameObject go = arrayItem[0];
			arrayItem.RemoveAt(0);
			arrayItem.Add(go);
		}
		
		Vector3 target = Vector3.zero;
		for(int i=0;i<arrayItem.Count;i++)
		{
			target = movePanel.localPosition;
			if (i<CenterIndex)
			{
				target.x -= (CenterIndex - i) * distance;
			}else if(i>CenterIndex)
			{
				int temp = i - CenterIndex;
				target.x += temp * distance;
			}
			arrayItem[i].transform.localPosition = target;
		}
	}

    /// <summary>
    /// 初始化物体位置。
    /// </summary>
    private void InitArrayItemPosition()
    {
		// Also stops when CenterIndex is below 1, that is when arrayItem holds fewer than three
		// items.
		if(movePanel==null || this.CenterIndex<1)
		{
			Debuger.Log("---->>movePanel == null !!!!",LogColor.Red);
			return;
		}
		int half = this.CenterIndex;
		for(int i=0;i<arrayItem.Count;i++)
		{
			if(arrayItem[i]==null)
			{
				Debuger.Log("--->>> error arrayItem[i] ==null ",LogColor.Red);
				break;
			}

			arrayItem[i].name = "Item_"+i;
		}
		// The list is rotated right by CenterIndex so that the original first item lands in the
		// centre slot.
		for(int i=0;i<half;i++)
		{
			GameObject temp_go =arrayItem[arrayItem.Count-1];
			arrayItem.RemoveAt(arrayItem.Count-1);
			arrayItem.Insert(0,temp_go);
		}
		
		// Each slot sits (slot - CenterIndex) * distance from the panel position; e.g. three items
		// at distance 900 land at -900, 0 and +900.
		Vector3 target = Vector3.zero;
		for(int i=0;i<arrayItem.Count;i++)
		{
			target = movePanel.localPosition;
			if (i<CenterIndex)
			{
				target.x -= (CenterIndex - i) * distance;
			}else if(i>CenterIndex)
			{
				int temp = i - CenterIndex;
				target.x += temp * distance;
			}
			arrayItem[i].transform.localPosition = target;
		}
    }

    /// <summary>
    /// 把右侧的做到了左侧。
    /// </summary>
    private void MoveRightPade()
    {
		GameObject tempItem = arrayItem[arrayItem.Count - 1];
		arrayItem.RemoveAt(arrayItem.Count - 1);
		arrayItem.Insert(0, tempItem);
		
		Vector3 target = Vector3.zero;
		for(int i=0;i<arrayItem.Count;i++)
		{
			// This mirrors MoveLeftPade: the last item moves to the front, and the slots are laid
			// out from the negated panel x.
			target = new Vector3(0 - movePanel.localPosition.x, movePanel.localPosition.y, 0);
			if (i<CenterIndex)
			{
				target.x -= (CenterIndex - i) * distance;
			}else if(i>CenterIndex)
			{
				int temp = i - CenterIndex;
				target.x += temp * distance;
			}else if(i == CenterIndex)
				{

				}
			arrayItem[i].transform.localPosition = target;
		}
    }

    /// <summary>
    /// 把左侧的放到右侧。
    /// </summary>
	private void MoveLeftPade()
	{
		GameObject tempItem = arrayItem[0];
		arrayItem.RemoveAt(0);
		arrayItem.Add(tempItem);
		
		Vector3 target = Vector3.zero;
		for(int i=0;i<arrayItem.Count;i++)
		{
			// E.g. after a left slide leaves the panel at -900, [A, B, C] becomes [B, C, A]. Laid
			// out from the negated x of 900, they land at 0, 900 and 1800, so C is the new centre.
			target = new Vector3(0 - movePanel.localPosition.x, movePanel.localPosition.y, 0);
			if (i < CenterIndex)
			{
				target.x -= (CenterIndex - i) * distance;
			}else if(i>CenterIndex)
			{
				int temp = i - CenterIndex;
				target.x += temp * distance;
			}else if(i == CenterIndex)
				{
					
				}
			arrayItem[i].transform.localPosition = target;
		}
	}

    /// <summary>
    /// 拖动panel事件
    /// </summary>
    /// <param name="go">Go.</param>
    /// <param name="delta">Delta.</param>
	private void DragPanel(GameObject go, Vector2 delta)
	{
		if (isPlaying)
		{
			return;
		}
		if (!isPress)
		{
			return;
		}
		Vector3 target = movePanel.localPosition;
		deltaCount += delta.x;
		target.x += delta.x;
		movePanel.localPosition = target;
	}

    /// <summary>
    /// 按压碰撞器的事件。
    /// </summary>
    /// <param name="go">Go.</param>
    /// <param name="bo">If set to <c>true</c> bo.</param>
	private void PressCollider(GameObject go, bool bo)
	{
		if (isPlaying)
		{
			return;
		}
		if (bo)
		{
			deltaCount = 0f;
			identityPos = movePanel.localPosition;
		}
		else
		{
			// Release acts only if the press was accepted. isPress is set last, so this still sees
			// the press-down value. With moveCount 50, a drag of +60 slides right, -60 slides
			// left, and +30 springs back.
			if (isPress)
			{
				if (deltaCount >= moveCount)
				{
					MoveToRight();
				}
				else if (deltaCount <= -moveCount)
				{
					MoveToLeft();
				}
				else
				{
					BackToIdentity();
				}
			}
		}
		isPress = bo;
	}

    /// <summary>
    /// 向左移动。
    /// </summary>
	private void MoveToLeft()
	{
		moveState = MoveState.left;
		targetPos = identityPos;
		// The target is one distance left of the press position, however far the panel has already
		// been dragged.
		targetPos.x -= distance;
		isPlaying = true;
	}

    /// <summary>
    /// 向右移动。
    /// </summary>
    private void MoveToRight()
	{
		moveState = MoveState.right;
		targetPos = identityPos;
		targetPos.x += distance;
		isPlaying = true;
	}

    /// <summary>
    /// 返回。
    /// </summary>
    private void BackToIdentity()
	{
		moveState = MoveState.back;
		targetPos = identityPos;
		isPlaying = true;
	}

    /// <summary>
    /// 移动完成。
    /// </summary>
	public void MoveFinished()
	{
		// Left slides advance currPage and right slides rewind it, each wrapping through
		// 1..maxPage. The reported page is zero-based, so page 1 is sent as 0. A back slide
		// changes nothing but still reports the centre item.
		switch (moveState)
		{
		case MoveState.left:
			currPage++;
			if (currPage > maxPage)
			{
				currPage = 1;
			}
			MoveLeftPade();
			break;
		case MoveState.right:
			currPage--;
			if (currPage < 1)
			{
				currPage = maxPage;
			}
			MoveRightPade();
			break;
		case MoveState.back:
			break;
		}

        GameObject midGo = this.arrayItem[this.CenterIndex];
        this.SetInfo(midGo, currPage - 1);

        isPlaying = false;
	}

    /// <summary>
    /// 设定右侧页。
    /// </summary>
    /// <param name="go"> GameObject go.</param>
	private void SetRightPage(GameObject go)
	{
		int pageIndex = currPage - 1;
		if (pageIndex < 1)
		{
			pageIndex = maxPage;
		}
		
		go.name = pageIndex.ToString();
		Vector3 target = go.transform.localPosition;
		target.x -= 3*distance;
		go.transform.localPosition = target;
		
		currPageIndex--;
		SetIndex(ref currPageIndex);
		SetInfo(go, currPageIndex);
	}
	
    /// <summary>
    /// 设定左侧页。
    /// </summary>
    /// <param name="go">g.</param>
    private void SetLeftPage(GameObject go)
	{
		int pageIndex = currPage + 1;
		if (pageIndex > maxPage)
		{
			pageIndex = 1;
		}

		go.name = pageIndex.ToString();
		Vector3 target = go.transform.localPosition;
		target.x += 3*distance;
		go.transform.localPosition = target;

        currPageIndex++;
		SetIndex(ref currPageIndex);
		SetInfo(go, currPageIndex);
	}

    /// <summary>
    /// 设置索引。
    /// </summary>
    /// <param name="index">Index.</param>
    private void SetIndex(ref int index)
	{
		// The C# remainder keeps the dividend's sign, so -1 needs the explicit wrap; with three
		// items, -1 becomes 2 and 3 becomes 0. currPageIndex moves one step between wraps, so -1
		// is the lowest value that reaches here.
		index = index % arrayItem.Count;
		if (index == -1)
		{
			index = arrayItem.Count - 1;
		}
	}

    /// <summary>
    /// 设置信息的委托方法。
    /// </summary>
    /// <param name="go">g.</param>
    /// <param name="page">页码。</param>
    private void SetInfo(GameObject go, int page)
	{
		if (changeTransInfo != null)
		{
			changeTransInfo(go, page);
		}
	}

    /// <summary>
    /// 设置右移。
    /// </summary>
	public void SetMoveToRight()
    {
        if (isPlaying)
        {
            return;
        }

        // Sets up the same state a press would, then runs MoveToLeft, so the panel slides one
        // distance left and MoveFinished advances currPage.
        deltaCount = 0f;
        identityPos = movePanel.localPosition;

        this.MoveToLeft();
    }

    /// <summary>
    /// 左移
    /// </summary>
    public void SetMoveToLeft()
    {
        if (isPlaying)
        {
            return;
        }
        
        deltaCount = 0f;
        identityPos = movePanel.localPosition;
        
        this.MoveToRight();
    }
    
    /// <summary>
    /// 移动状态枚举。
    /// </summary>
    private enum MoveState
	{
		none, left, right, back
	}
}
