using Util;
using Util.StaticExtends;
using UnityEngine;

/// <summary>
/// 工具
/// </summary>
public class UtilDemo : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        //--------------util extends
        //数学
        Debug.Log(UtilMgr.Number.ToFormat(10));
        Debug.Log(10.ToFormat(3));
        //时间
        Debug.Log(UtilMgr.Time.CurDate);
        Debug.Log(UtilMgr.Time.CurDate.ToTimeStamp());
        //字符串
        Debug.Log(UtilMgr.String.ToInterception("asfuhasiogjag", 6));
        Debug.Log("asfuhasiogjag".ToInterception(6));

        UtilMgr.Random.RangeDecimal(2, 10, 2);
        Debug.Log(UtilMgr.Random.RangeDecimal(2, 10, 2));
    }


    // Update is called once per frame
    void Update()
    {

    }
}
