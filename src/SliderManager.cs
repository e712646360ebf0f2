/*
 * Pages a horizontal ScrollRect. Start sizes the content to one viewport width per child and
 * records each page's normalized position. A drag's end or the Next and Last buttons then choose a
 * page, and Update eases the scroll position toward it. myIndex is the page that the buttons and
 * their visibility follow. SetPageIndex raises OnPageChanged only when the page differs from the
 * last one reported, and easing pauses while a drag is in progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SliderManager : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
    /// <summary>
    /// Called with the new page index; the first SetPageIndex call always raises it because the
    /// index starts at -1.
    /// </summary>
    public Action<int> OnPageChanged;
    /// 每页的位置  
    private List<float> posList = new List<float>();

    /// 当前页索引  
    private int currentPageIndex = -1;

    /// 滚轮组件  
    private ScrollRect rect;

    /// 目标位置  
    private float targethorizontal;

    /// 是否拖拽中  
    private bool isDrag;

    /// <summary>
    /// True when no easing is pending; the end of a drag or a button click clears it.
    /// </summary>
    private bool stopMove = true;

    public float smooting = 10; //移动速度

    private float startTime;

    private float startDragHorizontal; //开始拖拽的位置

    public RectTransform content; //内容容器

    public float sensitivity; //灵敏度

    private int myIndex;
    //滑动
    public GameObject LastButton;
    public GameObject NextButton;

    void Start()
    {
        rect = transform.GetComponent<ScrollRect>();
        // Each page is as wide as the ScrollRect, so the content width is the child count times
        // the view width.
        RectTransform scrollRectRect = GetComponent<RectTransform>();
        //  改变内容容器的大小, 这里的内容容器包含了所有需要滑动的内容  
        float contentLen = content.transform.childCount * scrollRectRect.rect.width;//获取滑动内容的长度
        content.sizeDelta = new Vector2(contentLen, scrollRectRect.rect.height);
        //计算方式 (contentWidth - scrollWidth) / (contentWidth - viewWidth)  =  宽度 * i / (contentWidth - viewWidth)  
        float contentWidth = content.rect.width;//滑动内容的宽度
        float viewWidth = scrollRectRect.rect.width;//ScrollRect的宽度
        float scrollWidth = contentWidth - viewWidth;

        for (int i = 0; i < rect.content.transform.childCount; i++)
        {
            // Page i sits at width*i/(contentWidth-viewWidth); e.g. with 4 pages of 100 that is
            // i*100/300, giving 0, 0.33, 0.67, 1. A single child makes the divisor 0 and sits at 0.
            posList.Add(scrollWidth > 0 ? scrollRectRect.rect.width * i / scrollWidth : 0);
        }
    }

    void Update()
    {
        if (!isDrag && !stopMove)
        {
            startTime += Time.deltaTime;

            // t grows with the time since the move began; once it reaches 1, after 1/smooting
            // seconds (0.1 s at the default 10), the position snaps to the target. Lerping from
            // the current position each frame gives an easing-out motion.
            float t = startTime * smooting;

            rect.horizontalNormalizedPosition = Mathf.Lerp(rect.horizontalNormalizedPosition, targethorizontal, t);

            if (t >= 1)
            {
                stopMove = true;

                if (rect.horizontalNormalizedPosition != targethorizontal)
                    rect.horizontalNormalizedPosition = targethorizontal;
            }
        }

        // Button visibility follows myIndex every frame: Last hides on the first page and Next
        // hides on the last. With a single page the first branch wins, so Next stays visible.
        if (myIndex == 0)
        {
            LastButton.SetActive(false);
            NextButton.SetActive(true);
        }
        else if (myIndex == content.childCount - 1)
        {
            LastButton.SetActive(true);
            NextButton.SetActive(false);
        }
        else
        {
            LastButton.SetActive(true);
            NextButton.SetActive(true);
        }

    }
    private void SetPageIndex(int index)
    {
        if (currentPageIndex != index)
        {
            currentPageIndex = index;
            if (OnPageChanged != null)
                OnPageChanged(index);
        }
    }
    /// 开始拖拽  
    public void OnBeginDrag(PointerEventData eventData)
    {
        isDrag = true;
        startDragHorizontal = rect.horizontalNormalizedPosition;
    }
    /// 结束拖拽  
    public void OnEndDrag(PointerEventData eventData)
    {
        //计算当前已拖拽距离  
        float distance = rect.horizontalNormalizedPosition;
        // The drag's displacement is multiplied by sensitivity and added, then clamped to 0..1.
        // For example, a drag from 0.33 to 0.45 with sensitivity 1 gives 0.57, and the nearest
        // page is at 0.67.
        distance += (distance - startDragHorizontal) * sensitivity;
        distance = distance < 1 ? distance : 1;
        distance = distance > 0 ? distance : 0;
        int index = 0;
        myIndex = 0;
        float offset = Mathf.Abs(posList[index] - distance);

        // Picks the nearest page, and ties keep the lower index. The hint animation plays each
        // time a closer page is found, so it may play more than once per drag, or not at all when
        // page 0 is nearest.
        for (int i = 1; i < posList.Count; i++)
        {
            float tempOffset = Mathf.Abs(posList[i] - distance);

            if (tempOffset < offset)
            {
                TipManager.UIManager.ControllerHintAni();
                index = i;
                offset = tempOffset;
            }
        }
        SetPageIndex(index);
        myIndex = index;
        targethorizontal = posList[index];
        isDrag = false;

        startTime = 0;
        stopMove = false;
    }
    //滑动控制
    public void NextClick()
    {
        // Clamps at the last page; the hint plays only when the page actually changes.
        if (myIndex < content.childCount - 1)
        {
            TipManager.UIManager.ControllerHintAni();
            myIndex += 1;
        }
        else
        {
            myIndex = content.childCount - 1;
        }
        SetPageIndex(myIndex);
        targethorizontal = posList[myIndex];
        isDrag = false;

        startTime = 0;
        stopMove = false;
    }
    public void LastClick()
    {
        if (myIndex > 0)
        {
            myIndex -= 1;
            TipManager.UIManager.ControllerHintAni();
        }
        else
        {
            myIndex = 0;
        }
        SetPageIndex(myIndex);
        targethorizontal = posList[myIndex];
        isDrag = false;

        startTime = 0;
        stopMove = false;
    }

}
