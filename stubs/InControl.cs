// Stand-in for InControl, the gamepad input manager the scripts read pads through.
// No registry here serves the package, and there are no physical pads to read, so this file is a
// small input manager of its own: devices are attached and detached by a host or a test (with the
// event raised as the real manager does), and each control keeps the value last set on it. Once a frame
// InControlManager.Update commits every attached device, so Value is this frame's value, LastValue
// the previous frame's, and WasPressed / WasReleased hold for exactly the frame of the change.
//
// Host or test:
//   var pad = new InputDevice("Pad 1");
//   InputManager.AttachDevice(pad);                      // raises OnDeviceAttached
//   InputManager.DetachDevice(pad);                      // raises OnDeviceDetached
//   pad.SetControl(InputControlType.Action1, 1f);        // pressed from the next commit on
//   pad.SetControl(InputControlType.Action1, 0f);        // released from the next commit on
// A device attached before any InControlManager exists is announced when the first one wakes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

namespace InControl
{
	public enum InputControlType
	{
		None,
		LeftStickUp, LeftStickDown, LeftStickLeft, LeftStickRight,
		RightStickUp, RightStickDown, RightStickLeft, RightStickRight,
		DPadUp, DPadDown, DPadLeft, DPadRight,
		Action1, Action2, Action3, Action4,
		LeftBumper, RightBumper, LeftTrigger, RightTrigger,
		Command, RightCommand,
	}

	/// <summary>One control reading from 0 (at rest) to 1 (fully pressed or deflected).</summary>
	public class OneAxisInputControl
	{
		float next;

		public float Value { get; private set; }
		public float LastValue { get; private set; }
		public bool IsPressed => Value != 0f;
		public bool WasPressed => Value != 0f && LastValue == 0f;
		public bool WasReleased => Value == 0f && LastValue != 0f;

		internal void SetNext(float value) { next = Math.Clamp(value, 0f, 1f); }
		internal void Commit() { LastValue = Value; Value = next; }
	}

	public class InputControl : OneAxisInputControl
	{
		internal InputControl(InputControlType target) { Target = target; }

		public InputControlType Target { get; }
	}

	public class InputDevice
	{
		readonly Dictionary<InputControlType, InputControl> controls = new Dictionary<InputControlType, InputControl>();

		public InputDevice(string name)
		{
			Name = name;
			foreach (InputControlType t in Enum.GetValues(typeof(InputControlType)))
				if (t != InputControlType.None) controls[t] = new InputControl(t);
		}

		public string Name { get; set; }

		public InputControl GetControl(InputControlType type)
		{
			return controls.TryGetValue(type, out InputControl c) ? c : null;
		}

		/// <summary>Sets a control's value (0..1) for the coming frame; it is kept until set again.</summary>
		public void SetControl(InputControlType type, float value)
		{
			InputControl c = GetControl(type);
			if (c == null) throw new ArgumentException("no control " + type, nameof(type));
			c.SetNext(value);
		}

		internal void Commit()
		{
			foreach (InputControl c in controls.Values) c.Commit();
		}

		public InputControl LeftStickUp => GetControl(InputControlType.LeftStickUp);
		public InputControl LeftStickDown => GetControl(InputControlType.LeftStickDown);
		public InputControl LeftStickLeft => GetControl(InputControlType.LeftStickLeft);
		public InputControl LeftStickRight => GetControl(InputControlType.LeftStickRight);
		public InputControl RightStickUp => GetControl(InputControlType.RightStickUp);
		public InputControl RightStickDown => GetControl(InputControlType.RightStickDown);
		public InputControl RightStickLeft => GetControl(InputControlType.RightStickLeft);
		public InputControl RightStickRight => GetControl(InputControlType.RightStickRight);
		public InputControl DPadUp => GetControl(InputControlType.DPadUp);
		public InputControl DPadDown => GetControl(InputControlType.DPadDown);
		public InputControl DPadLeft => GetControl(InputControlType.DPadLeft);
		public InputControl DPadRight => GetControl(InputControlType.DPadRight);
		public InputControl Action1 => GetControl(InputControlType.Action1);
		public InputControl Action2 => GetControl(InputControlType.Action2);
		public InputControl Action3 => GetControl(InputControlType.Action3);
		public InputControl Action4 => GetControl(InputControlType.Action4);
		public InputControl LeftBumper => GetControl(InputControlType.LeftBumper);
		public InputControl RightBumper => GetControl(InputControlType.RightBumper);
		public InputControl LeftTrigger => GetControl(InputControlType.LeftTrigger);
		public InputControl RightTrigger => GetControl(InputControlType.RightTrigger);
		public InputControl Command => GetControl(InputControlType.Command);
		public InputControl RightCommand => GetControl(InputControlType.RightCommand);
	}

	public static class InputManager
	{
		static readonly List<InputDevice> devices = new List<InputDevice>();
		static readonly List<InputDevice> waiting = new List<InputDevice>();
		static InControlManager owner;

		/// <summary>The attached devices that have been announced.</summary>
		public static readonly ReadOnlyCollection<InputDevice> Devices = devices.AsReadOnly();

		public static event Action<InputDevice> OnDeviceAttached;
		public static event Action<InputDevice> OnDeviceDetached;

		public static void AttachDevice(InputDevice device)
		{
			if (device == null || devices.Contains(device) || waiting.Contains(device)) return;
			if (owner == null) { waiting.Add(device); return; }
			devices.Add(device);
			OnDeviceAttached?.Invoke(device);
		}

		/// <summary>The host unplugs a device: an announced one is removed and the event raised.</summary>
		public static void DetachDevice(InputDevice device)
		{
			waiting.Remove(device);
			if (devices.Remove(device)) OnDeviceDetached?.Invoke(device);
		}

		/// <summary>A manager takes over (the first one, or one after the last was destroyed): every
		/// attached device is announced to it.</summary>
		internal static void Setup(InControlManager manager)
		{
			if (owner != null) return;
			owner = manager;
			var all = new List<InputDevice>(devices);
			all.AddRange(waiting);
			devices.Clear();
			waiting.Clear();
			foreach (InputDevice d in all) AttachDevice(d);
		}

		internal static void UpdateFrame(InControlManager manager)
		{
			Setup(manager);
			if (owner != manager) return;
			foreach (InputDevice d in devices.ToArray()) d.Commit();
		}
	}

	/// <summary>Sets the input manager up when it wakes and commits the devices once a frame.</summary>
	public class InControlManager : MonoBehaviour
	{
		void Awake()
		{
			DontDestroyOnLoad(gameObject);
			InputManager.Setup(this);
		}

		void Update() { InputManager.UpdateFrame(this); }
	}
}
