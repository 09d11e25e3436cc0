/*
 * A screen whose lifecycle hooks are empty, so panel activation only updates InterfaceScreen's
 * active list.
 */
using UnityEngine;
using System.Collections.Generic;
using Spaghetti;

public class InterfaceSwitch : InterfaceScreen {
	
	protected List<Slot> outputs { get; private set; }
	
	public string defaultSlotName;
	
	
	protected override void Initialize() {
	}
	
	protected override void Activate() {
	}
	
	protected override void Deactivate() {
	}
	
	void DeactivateConnected() {
	}
}
