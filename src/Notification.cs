using UnityEngine;

// this class will every things relating sending message using notifications.

[System.Serializable]
public class Notification {
	// Notification is sent around and received by the NotificationCenter 
	// Notifications may optionally contain "user data" that may add extra info to the notification
	public object sender ;
	// define object, string, and object to store the data.
	public string name ;
	public object data ;
	// Notification of sender.	
	public Notification (object aSender, string aName){
		sender = aSender;
		name = aName;
		// The two-argument form leaves data null, so receivers reading data must accept null.
		data = null;
	}
	// Notification of data from sender.
	public Notification (object aSender, string aName, object aData){
		sender = aSender;
		name = aName;
		data = aData;
	}
}
