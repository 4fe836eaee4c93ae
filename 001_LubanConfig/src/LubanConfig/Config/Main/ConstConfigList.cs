/*
 * Reads a JSON array into ConstConfig entries appended to dataList. The args text is split on '|',
 * so "2|5" gives two arguments and an empty text gives one empty string.
 */
using System.Collections.Generic;
using LitJson;

public class ConstConfigList : configBase
{
    public List<ConstConfig> dataList = new List<ConstConfig>();
    public override void LoadDataList(JsonData jsonData)
    {
        for (int i = 0; i < jsonData.Count; i++)
        {
            var data = jsonData[i];
            string[] arr = ((string)data["args"]).Split('|');
            ConstConfig dataItem = new ConstConfig((int)data["id"], (string)data["key"], arr, (string)data["desc"]);
            dataList.Add(dataItem);
        }
    }
}
