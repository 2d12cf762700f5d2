/// <summary>
/// Holds an event's data string plus click-wait and item-grant fields.
/// </summary>
public class EventData
{
	public string	  data;
	public bool 	  clickWaitFlag;
    public bool       itemGet;
    public int        getItemNumber;
}
