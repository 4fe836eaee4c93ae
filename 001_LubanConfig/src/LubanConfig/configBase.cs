/*
 * Base for the config lists: LoadDataList does nothing unless overridden. GetArrData splits on '-'
 * and then on '|', so "a|b-c" becomes [[a, b], [c]].
 */
using LitJson;

public class configBase
{
    public virtual void LoadDataList(JsonData jsonData)
    {
    }
    public string[][] GetArrData(string data)
    {
        string[] arr = data.Split('-');
        string[][] arr2 = new string[arr.Length][];
        for (int i = 0; i < arr.Length; i++)
        {
            string[] arr3 = arr[i].Split('|');
            arr2[i] = new string[arr3.Length];
            for (int j = 0; j < arr3.Length; j++)
            {
                arr2[i][j] = arr3[j];
            }
        }

        return arr2;
    }
}
