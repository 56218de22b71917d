// Stand-in for NGUI (the Unity UI library): only the members the game's files call.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    public Callback callback;

    public EventDelegate(Callback call)
    {
        callback = call;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }
}
