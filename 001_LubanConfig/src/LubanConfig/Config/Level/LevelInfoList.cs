/*
 * Turns a JSON array into LevelInfo rows, one per element in array order, reading each field by
 * key with an int or string cast. Rows are appended, so a second load adds to dataList.
 */
using System.Collections.Generic;
using LitJson;

public class LevelInfoList : configBase
{
    public List<LevelInfo> dataList = new List<LevelInfo>();
    public override void LoadDataList(JsonData jsonData)
    {
        for (int i = 0; i < jsonData.Count; i++)
        {
            var data = jsonData[i];
            LevelInfo dataItem = new LevelInfo((int)data["id"], (string)data["icon"], (string)data["title"], (int)data["strength"], (int)data["weight"], (int)data["eat_recover"], (int)data["sleep_recover"], (int)data["weight_cost"], (int)data["strength_cost"], (int)data["eat_food_cost"], (int)data["reward"]);
            dataList.Add(dataItem);
        }
    }
}
