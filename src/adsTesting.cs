/*
 * Connects a button's click to showing a rewarded video ad through a sibling component, which
 * Start looks up before subscribing.
 */
using UnityEngine;
public class adsTesting : MonoBehaviour {
    public GameObject ADsClickButton;
    public AdmobeRewardedVedioAd _AdsSCript;
	// Use this for initialization
	void Start () {
        // Replaces any Inspector-assigned value with the component on this GameObject.
        _AdsSCript = this.gameObject.GetComponent<AdmobeRewardedVedioAd>();
        UIEventListener.Get(ADsClickButton).onClick += myclick;
	}

    public void myclick(GameObject btn)
    {
        // Matches by name only.
        if (btn.gameObject.name == ADsClickButton.name)
        {
            _AdsSCript.ShowRewardBasedVideo(); 
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
