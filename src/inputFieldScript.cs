using UnityEngine;
using System;
using UnityEngine.UI;

public class inputFieldScript : MonoBehaviour {

[SerializeField]
	private InputField _nameField;
	[SerializeField]
	private InputField _incomeField;
	// Use this for initialization
	public void  Start (){
		// onValueChange fires on every keystroke and only logs; onEndEdit stores the text and
		// raises the ready flag.
		_nameField.onValueChange.AddListener (delegate {
			NameChangeCheck();
		});
		
		_nameField.onEndEdit.AddListener (delegate {
			NameChange();
		});
		
		_incomeField.onValueChange.AddListener (delegate {
			ValueChangeCheck();
		});
		
		_incomeField.onEndEdit.AddListener (delegate {
			ValueChange();
		});
		
	}
	
// Function checking if name changed during input
	public void NameChangeCheck () {
		Debug.Log ("Name Changed");
	}
	//function checking if value changed during input
	public void ValueChangeCheck () {
		Debug.Log ("Value Changed");
	}
	
	public void NameChange () {
	Debug.Log ("Name entered");
		counter.name1=_nameField.text;
		
		Debug.Log("name= "+counter.name1);
		// Marks the name as entered for the check in inputer.
		inputer.menuN=1;
	}
	public void ValueChange () {
	Debug.Log ("Value entered");
		// Empty or non-numeric text, or a number beyond int range, gives 0.
		int.TryParse(_incomeField.text, out counter.value1);
			
		Debug.Log("value= "+counter.value1);
		inputer.menuV=1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
