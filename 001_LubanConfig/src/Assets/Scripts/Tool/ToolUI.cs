/*
 * Static UI helpers: a name search over child nodes, sprite loading from Resources, DOTween scale
 * effects, and fixed per-room positions indexed by EneumRoomId. setCurLvIconImg reads
 * PlayerData.instance.curLevelConfig, so that must be set before it is called.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Tool
{
    /// <summary>
    /// UI 工具
    /// </summary>
    public class ToolUI
    {
        /// <summary>
        /// 各房间中玩家的位置，下标为房间 id
        /// </summary>
        private static Vector3[] sRoomPosList = new Vector3[] { new Vector3(0, -2.5f, 0), new Vector3(-1, -2.5f, 0), new Vector3(0.5f, -2.5f, 0), new Vector3(1.5f, -2.5f, 0) };

        /// <summary>
        /// 各房间中倒计时文字的位置，下标为房间 id
        /// </summary>
        private static Vector3[] sDownTimePosList = new Vector3[] { new Vector3(0, 300, 0), new Vector3(-200, 260, 0), new Vector3(100, 360, 0), new Vector3(300, 320, 0) };

        /// <summary>
        /// 在子节点中按名字查找（包括隐藏的节点），找不到返回 null
        /// </summary>
        public static GameObject GetNodeByName(GameObject parent, string name)
        {
            // The search is depth-first: each child is tested, then its whole subtree, before the
            // next sibling. The parent itself is never tested. If child A has a grandchild "X" and
            // the later child B is named "X", A's grandchild is returned.
            for (int i = 0; i < parent.transform.childCount; i++)
            {
                GameObject child = parent.transform.GetChild(i).gameObject;
                GameObject node = child.name == name ? child : GetNodeByName(child, name);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        public static void SetImg(Image img, string spritePath)
        {
            img.sprite = Resources.Load<Sprite>(spritePath);
        }

        /// <summary>
        /// 金币图标：可点击时为亮色，否则为灰色
        /// </summary>
        public static void SetCoinIconImg(Image img, bool isCanClick)
        {
            SetImg(img, isCanClick ? "Icon/Coin/coin" : "Icon/Coin/coin_gray");
        }

        /// <summary>
        /// 当前等级的头像
        /// </summary>
        public static void setCurLvIconImg(Image img)
        {
            SetImg(img, PlayerData.instance.curLevelConfig.icon);
        }

        /// <summary>
        /// 按钮点击效果：缩小再复原
        /// </summary>
        public static void PlayBtnClickEffect(Transform btn)
        {
            Sequence sequence = DOTween.Sequence();
            // The two 0.1 s steps run back to back, 0.2 s in all, and always end at scale one,
            // whatever the starting scale.
            sequence.Append(btn.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.1f)).Append(btn.DOScale(Vector3.one, 0.1f));
        }

        /// <summary>
        /// 升级效果：节点放大再复原
        /// </summary>
        public static IEnumerator PlayUpLvEffect(GameObject node)
        {
            // The caller runs this as a coroutine. The 0.15 s wait matches the grow tween, so the
            // shrink starts as the grow ends, 0.3 s in all.
            node.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.15f);
            yield return new WaitForSeconds(0.15f);
            node.transform.DOScale(Vector3.one, 0.15f);
        }

        public static Vector3 GetCurPlayerRoomPos(EneumRoomId roomId)
        {
            // The enum value is the index, so eNone (0) also has a position. Any value outside 0
            // to 3 throws IndexOutOfRangeException; the same holds for GetDownTimePos.
            return sRoomPosList[(int)roomId];
        }

        public static Vector3 GetDownTimePos(EneumRoomId roomId)
        {
            return sDownTimePosList[(int)roomId];
        }

        /// <summary>
        /// 状态对应的动画名
        /// </summary>
        public static string GetAnimateName(PlayerState state)
        {
            return state.ToString();
        }
    }
}
