/// <summary>
/// Holds one constant entry: an id, a lookup key, its arguments already split into strings, and a
/// description.
/// </summary>
public class ConstConfig
{
    public int id { get; set; }
    public string key { get; set; }
    public string[] args { get; set; }
    public string desc { get; set; }
    public ConstConfig(int id, string key, string[] args, string desc)
    {
        this.id = id;
        this.key = key;
        this.args = args;
        this.desc = desc;
    }

}
