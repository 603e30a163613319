using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Passes named notifications between scripts. An observer registers for a name and receives each
/// Notification posted under it in its own method of that name, through SendMessage.
/// </summary>
public class NotificationCenter {

	private static NotificationCenter defaultCenter;

	private Dictionary<string, List<Component>> observadores = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		if(defaultCenter == null)
		{
			defaultCenter = new NotificationCenter();
		}
		return defaultCenter;
	}

	public void AddObserver(Component observer, string name)
	{
		if(!observadores.ContainsKey(name))
		{
			observadores[name] = new List<Component>();
		}
		observadores[name].Add(observer);
	}

	public void PostNotification(Component aSender, string aName)
	{
		PostNotification(aSender, aName, null);
	}

	/// <summary>
	/// Observers destroyed with an earlier scene compare equal to null and are dropped here.
	/// </summary>
	public void PostNotification(Component aSender, string aName, object aData)
	{
		if(!observadores.ContainsKey(aName))
		{
			return;
		}
		observadores[aName].RemoveAll(o => o == null);
		Notification notificacion = new Notification(aSender, aName, aData);
		foreach(Component observador in observadores[aName].ToArray())
		{
			observador.SendMessage(aName, notificacion);
		}
	}
}

public class Notification {

	public Component sender;
	public string name;
	public object data;

	public Notification(Component aSender, string aName, object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
