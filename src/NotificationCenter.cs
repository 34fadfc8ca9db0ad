using UnityEngine;
using System.Collections.Generic;

// Passes named notifications from the touch buttons to the components that observe that name.
// Notification.cs holds the message that is sent.
public class NotificationCenter {
	private static NotificationCenter defaultCenter;
	// observers by notification name.
	private Dictionary<string, List<Component>> notifications = new Dictionary<string, List<Component>>();

	// the one shared center.
	public static NotificationCenter DefaultCenter (){
		if (defaultCenter == null)
			defaultCenter = new NotificationCenter();
		return defaultCenter;
	}

	public void AddObserver (Component observer, string name){
		if (!notifications.ContainsKey(name))
			notifications[name] = new List<Component>();
		if (!notifications[name].Contains(observer))
			notifications[name].Add(observer);
	}

	// sends aName by SendMessage to each live observer of that name.
	public void PostNotification (object aSender, string aName){
		if (!notifications.ContainsKey(aName))
			return;
		Notification aNotification = new Notification(aSender, aName);
		foreach (Component observer in notifications[aName].ToArray()){
			if (observer)
				observer.SendMessage(aName, aNotification);
			else
				notifications[aName].Remove(observer);
		}
	}
}
