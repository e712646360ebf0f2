/*
 * Plays a list of sprites as a frame animation on this object's Image. It steps one frame each
 * time more than 1/FPS seconds have built up. Going forward, passing the last frame stops playback
 * on frame 0; with Loop set, Update then waits WaitTime seconds and resumes. Going backward, Loop
 * wraps to the last frame, and otherwise playback stops.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class EffShow : MonoBehaviour {
    private Image lookatImage;

    /// <summary>
    /// sprite frames
    /// </summary>
    public List<Sprite> SpriteFrames;

    /// <summary>
    /// 当前帧索引
    /// </summary>
    private int mCurFrame;

    /// <summary>
    /// 速度
    /// </summary>
    public float FPS = 5;

    /// <summary>
    /// Time gathered since the last frame change. It is reset to zero rather than reduced, so any
    /// time beyond 1/FPS is dropped.
    /// </summary>
    private float mDelta;

    /// <summary>
    /// 是否正在播放
    /// </summary>
    public bool IsPlaying;

    /// <summary>
    /// 是否自动播放
    /// </summary>
    public bool AutoPlay;

    /// <summary>
    /// 是否循环播放
    /// </summary>
    public bool Loop;

    /// <summary>
    /// 向前播
    /// </summary>
    public bool Foward = true;

    /// <summary>
    /// 下一幕动画间隔时间
    /// </summary>
    public float WaitTime;

    private float waitTimer = 0;
    private bool isEnd = false;

    /// <summary>
    /// 总帧数
    /// </summary>
    public int FrameCount {
        get {
            return SpriteFrames.Count;
        }
    }

    // Use this for initialization
    void Awake () {
        lookatImage = GetComponent<Image> ();
        // waitTimer is also reloaded from WaitTime at each forward end.
        waitTimer = WaitTime;
    }

    void Start () {
        if (AutoPlay) {
            Play ();
        } else {
            IsPlaying = false;
        }
    }

    void SetSprite (int idx) {
        lookatImage.sprite = SpriteFrames[idx];
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    public void Play () {
        IsPlaying = true;
        Foward = true;
    }

    /// <summary>
    /// 反向播放动画
    /// </summary>
    public void PlayReverse () {
        IsPlaying = true;
        Foward = false;
    }

    // Update is called once per frame
    void Update () {
        // Restarts a looping animation after a forward end, once waitTimer has counted down. A
        // WaitTime of 0 or less restarts on the next frame.
        if (isEnd && Loop)
        {
            if (waitTimer > 0)
            {
                waitTimer -= Time.deltaTime;
                if (waitTimer <= 0)
                {
                    IsPlaying = true;
                    isEnd = false;
                }
            }
            else
            {
                IsPlaying = true;
                isEnd = false;
            }
        }

        // With no frames nothing plays, which also keeps SetSprite from indexing an empty list.
        if (!IsPlaying || FrameCount == 0)
            return;

        //累计到下一帧的时间
        mDelta += Time.deltaTime;

        // At FPS 5 a frame changes once more than 0.2 seconds have built up. An FPS of 0 makes 1 /
        // FPS infinite, so frames never advance.
        if (mDelta > 1 / FPS) {
            mDelta = 0;
            if (Foward) {
                ++mCurFrame;
            } else {
                --mCurFrame;
            }

            // The end sets frame 0, and SetSprite below shows it, so a non-looping forward
            // animation rests on the first frame.
            if (mCurFrame >= FrameCount) {
                isEnd = true;
                mCurFrame = 0;
                IsPlaying = false;
                waitTimer = WaitTime;
            } else if (mCurFrame < 0) {
                //反向
                if (Loop) {
                    // Reverse looping wraps straight to the last frame, with no WaitTime pause.
                    mCurFrame = FrameCount - 1;
                } else {
                    // Returns before SetSprite, so the sprite stays on frame 0, which is already
                    // showing.
                    IsPlaying = false;
                    return;
                }
            }

            SetSprite (mCurFrame);
        }
    }

    /// <summary>
    /// 暂停播放
    /// </summary>
    public void Pause () {
        IsPlaying = false;
    }

    /// <summary>
    /// 暂停恢复
    /// </summary>
    public void Resume () {
        if (!IsPlaying) {
            IsPlaying = true;
        }
    }

    /// <summary>
    /// 停止当前动画的播放
    /// </summary>
    public void Stop () {
        // Unlike Pause, this resets to frame 0 and shows it.
        mCurFrame = 0;
        SetSprite (mCurFrame);
        IsPlaying = false;
    }

    /// <summary>
    /// 回到第0帧重新播放
    /// </summary>
    public void Rewind () {
        mCurFrame = 0;
        SetSprite (mCurFrame);
        Play ();
    }
}
