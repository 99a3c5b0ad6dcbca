/*
 * Shows one alert at a time through AndroidNativeFunctions.ShowAlert and queues further requests.
 * Show reads eight positional parameters and pushes the request onto storage while a tag is
 * active; otherwise the request becomes current. The alert callback only records the pressed
 * button, and Update runs the matching action and closes. Close then shows the most recently
 * queued alert, because storage is a stack.
 */
namespace App.UI.Native
{
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
    using UnityEngine.Events;
    using System.Collections.Generic;
    using System.Collections;
    using System;

    public class UIPopUp : UIAbstract
	{
        private bool activeIMGUI, showIMGUI;
        private string tagPopUp, title, description;
        private string[] buttonLabels = new string[0];
        /// <summary>
        /// Index of the pressed button, or -1 when no press is pending; 0, 1 and 2 select
        /// actions[0], actions[1] and actions[2].
        /// </summary>
        private int callbackId = -1;
        /// <summary>
        /// Counts closes. An alert callback remembers the value from its own Show and is ignored
        /// once a Close has incremented it.
        /// </summary>
        private int alertSerial;
        private System.Action[] actions = new System.Action[0];
        private Stack<Data> storage = new Stack<Data>(10);

        private class Data
        {
            public string tag; 
            public string title;
            public string description;
            public string[] buttonLabels;
            public System.Action[] actions;
        }

        public override bool IsDontDestroy { get { return true; } }

        public void HandleClose ()
        {
             UIController.Close<UIPopUp>();
        }

        public bool HasAlreadyTag (string value)
        {
            if (tagPopUp == value)
                return true;
            foreach (var item in storage)
                if (item.tag == value)
                    return true; 
            return false;
        }

        public void CloseByTag (string value)
        {
            Stack<Data> storageNew = new Stack<Data>(10);
            foreach (var item in storage)
                if (item.tag != value)
                    storageNew.Push(item);
            storage = storageNew;
            // Only the visible alert needs closing through the controller; queued ones are simply
            // dropped.
            if (tagPopUp == value)
                HandleClose ();
        }

        public override void Close(params object[] param)
		{
			base.Close (param);
			alertSerial++;
			showIMGUI = false;
			actions = new Action[0];
			buttonLabels = new string[0];
    		title = null;
    		description = null;
    		tagPopUp = null;
    		UICamera.ignoreAllEvents = false;
            if (storage.Count > 0) {
                var data = storage.Pop();
                // Queued entries store labels and actions in three-slot arrays, so indexes 0 to 2
                // map back to the PopUp argument order.
                UIController.Show<UIPopUp>(data.tag, data.title, data.description, data.buttonLabels[0], data.actions[0], data.buttonLabels[1], data.actions[1], data.actions[2] );
            }
		}

        public override void Show(params object[] param)
		{
            // A non-empty tag means an alert is open, so this request waits. An alert shown with a
            // null or empty tag lets the next Show replace it instead of queuing.
            if (!string.IsNullOrEmpty(tagPopUp))
                storage.Push(new Data(){ tag = param[0] as string, title = param[1] as string, description = param[2] as string, buttonLabels = new string[]{param[3] as string, param[5] as string, null}, actions = new Action[]{ param[4] as Action, param[6] as Action, param[7] as Action} });
            else
            {  
                UICamera.ignoreAllEvents = true;
                callbackId = -1;
                tagPopUp = param[0] as string;
                title = param[1] as string;
                description = param[2] as string;
                // The third label slot stays null; the native alert gets two labels and an empty
                // neutral label.
                buttonLabels = new string[3];
                buttonLabels[0] = param[3] as string;
                buttonLabels[1] = param[5] as string;
                actions = new Action[3];
                actions[0] = param[4] as Action;
                actions[1] = param[6] as Action;
                actions[2] = param[7] as Action;

                var serial = alertSerial;
                UnityAction<DialogInterface> openAlertCallback = (DialogInterface type) =>  {
                    // Stale alert: a Close has changed alertSerial since this Show.
                    if (serial != alertSerial) return;
                    switch (type)
                    { 
                        case DialogInterface.Positive: callbackId = 0; break;
                        case DialogInterface.Negative: callbackId = 1; break;
                        case DialogInterface.Neutral: callbackId = 2; break;
                    }
                };

                AndroidNativeFunctions.ShowAlert(description, title, buttonLabels[0], buttonLabels[1], string.Empty, openAlertCallback);
            }	
        }

        void Update()
        {
            // The action runs during Update rather than inside the callback. Example: a Negative
            // press sets 1, so actions[1], the second action given to PopUp, runs and then the
            // alert closes.
            if (callbackId > -1)
            {
                var callbackIdTemp = callbackId;
                callbackId = -1;
                if ( actions != null && actions.Length == 3 ) 
                { 
                     var action = actions[callbackIdTemp];    
                     if (action != null) action();
                } 
                HandleClose ();
            }
        }

        void OnGUI()
        {
            if (activeIMGUI && showIMGUI)
            {
                int width = Screen.width, height = Screen.height;
                // The window takes 40 percent of the width and 25 percent of the height and is
                // centred. On a 1000 by 800 screen it is 400 by 200 at (300, 300).
                float windowWidth = width * 0.4f, windowHeight = height * 0.25f;
                GUI.ModalWindow(0, new Rect(width * 0.5f - windowWidth * 0.5f, height * 0.5f - windowHeight * 0.5f, windowWidth, windowHeight), IMGUIPopUp, title);
            }
        }

        private void IMGUIPopUp(int windowID)
        {
            int width = Screen.width, height = Screen.height;
            float windowWidth = width * 0.4f, windowHeight = height * 0.25f;

            GUIStyle style = new GUIStyle()
            {
                alignment = TextAnchor.MiddleCenter,
                richText = true,
                fontSize = 35,
                wordWrap = true
            };
            style.normal.textColor = Color.white;
            GUI.Label(new Rect(windowWidth * 0.1f, windowHeight * 0.1f, windowWidth * 0.8f, windowHeight * 0.7f), description, style);
   
            style = new GUIStyle(GUI.skin.button)
            {
                fontSize = 35,
                normal = { textColor = Color.white },
            };

            // A button is drawn only when its label is non-empty. When only the first label is
            // set, that button starts a quarter of the window width in, so it is centred.
            var isButton1Active = buttonLabels.Length > 0 && !string.IsNullOrEmpty(buttonLabels[0]);
            var isButton2Active = buttonLabels.Length > 0 && !string.IsNullOrEmpty(buttonLabels[1]);
    
            if (isButton1Active)
            {
                if (GUI.Button(new Rect((isButton2Active ? 0f : windowWidth * 0.25f), windowHeight * 0.8f, windowWidth * 0.5f, windowHeight * 0.25f), buttonLabels[0], style))
                { 
                    if (actions[0] != null) actions[0]();
                    HandleClose ();
                    return;
                }
            }
    
            if (isButton2Active)
            {
                if (GUI.Button(new Rect(windowWidth * 0.5f, windowHeight * 0.8f, windowWidth * 0.5f, windowHeight * 0.25f), buttonLabels[1], style))
                {
                    if (actions[1] != null) actions[1]();
                    HandleClose ();
                } 
            }
        }
    }
}
