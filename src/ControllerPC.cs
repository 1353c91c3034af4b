/*
 * Maps abstract pad buttons (libCon.PadBtn) to InControl device controls and keyboard keys, and
 * keeps up to four pads in fixed player slots. init subscribes to attach and detach events: an
 * attached pad fills the lowest free slot and a detached pad clears its own, so a player's index
 * into players_device selects the pad that gets queried. getBtnDown, getBtnOn and getBtnUp test
 * the player's pad first and then fall back to the keyboard, which only player no1 gets. The first
 * face, shoulder or PLUS press, or a left mouse click seen in upd, records once whether keyboard
 * or pad was used first.
 */
using InControl;
using System.Collections.Generic;
using UnityEngine;

public class ControllerPC : libCon.MngController
{

    /// <summary>
    /// Stick directions count as pressed at a deflection of 0.6 or more. The same threshold marks
    /// both the press edge and the release edge, so a stick moving from 0.5 to 0.65 registers a
    /// press.
    /// </summary>
    private const float JUDGE_STICK_POWER = 0.6f;


    /// <summary>
    /// Set by the first qualifying input in getBtnDown or upd and never cleared here. Until then,
    /// first_use_keyboard keeps its default.
    /// </summary>
    private bool first_check;
    /// <summary>
    /// Defaults to keyboard and is overwritten only at the moment first_check becomes true.
    /// </summary>
    private bool first_use_keyboard = true;


    /// <summary>
    /// Keyboard bindings per button, where any key in a list counts. MNS maps to an empty list, so
    /// it never fires from the keyboard.
    /// </summary>
    Dictionary<libCon.PadBtn, List<KeyCode>> Btn_Keyboard = new Dictionary<libCon.PadBtn, List<KeyCode>>() {
        { libCon.PadBtn.LEFT,  new List<KeyCode> { KeyCode.A, KeyCode.LeftArrow } },
        { libCon.PadBtn.RIGHT, new List<KeyCode> { KeyCode.D, KeyCode.RightArrow } },
        { libCon.PadBtn.UP,    new List<KeyCode> { KeyCode.W, KeyCode.UpArrow } },
        { libCon.PadBtn.DOWN,  new List<KeyCode> { KeyCode.S, KeyCode.DownArrow } },

        { libCon.PadBtn.A, new List<KeyCode> { KeyCode.Z, KeyCode.H, KeyCode.Return, KeyCode.KeypadEnter} },
        { libCon.PadBtn.B, new List<KeyCode> { KeyCode.X, KeyCode.J, KeyCode.Backspace } },
        { libCon.PadBtn.X, new List<KeyCode> { KeyCode.C, KeyCode.K } },
        { libCon.PadBtn.Y, new List<KeyCode> { KeyCode.V, KeyCode.L } },


        { libCon.PadBtn.L, new List<KeyCode> { KeyCode.Q } },
        { libCon.PadBtn.R, new List<KeyCode> { KeyCode.E } },


        { libCon.PadBtn.PLUS, new List<KeyCode> { KeyCode.P, KeyCode.Tab } },
        { libCon.PadBtn.MNS, new List<KeyCode> { } },

    };

    /// <summary>
    /// Builds a new list of controls for a button on each call. Directions combine the D-pad and
    /// both sticks, so either stick also steers. MNS and unmapped buttons return a list whose only
    /// element is null; callers treat that as a stop marker, so these buttons never report from a
    /// pad.
    /// </summary>
    List<InputControl> Btn_Controller(InputDevice device, libCon.PadBtn btn_n)
    {
        switch (btn_n)
        {
            case libCon.PadBtn.LEFT: return new List<InputControl>() { device.DPadLeft, device.LeftStickLeft, device.RightStickLeft };
            case libCon.PadBtn.RIGHT: return new List<InputControl>() { device.DPadRight, device.LeftStickRight, device.RightStickRight };
            case libCon.PadBtn.UP: return new List<InputControl>() { device.DPadUp, device.LeftStickUp, device.RightStickUp };
            case libCon.PadBtn.DOWN: return new List<InputControl>() { device.DPadDown, device.LeftStickDown, device.RightStickDown };

            case libCon.PadBtn.A: return new List<InputControl>() { device.Action1 };
            case libCon.PadBtn.B: return new List<InputControl>() { device.Action2 };
            case libCon.PadBtn.X: return new List<InputControl>() { device.Action3 };
            case libCon.PadBtn.Y: return new List<InputControl>() { device.Action4 };

            case libCon.PadBtn.L: return new List<InputControl>() { device.LeftBumper, device.LeftTrigger };
            case libCon.PadBtn.R: return new List<InputControl>() { device.RightBumper, device.RightTrigger };

            case libCon.PadBtn.PLUS: return new List<InputControl>() { device.Command, device.RightCommand };

            case libCon.PadBtn.MNS: return new List<InputControl>() { null };


            default: return new List<InputControl>() { null };
        }
    }

    /// <summary>
    /// Sticks are analog half-axes judged against JUDGE_STICK_POWER. Everything else, including the
    /// triggers, uses InControl's own pressed state.
    /// </summary>
    bool cont_isStick(InputControl cont)
    {

        switch (cont.Target)
        {
            case InputControlType.LeftStickLeft:
            case InputControlType.LeftStickRight:
            case InputControlType.LeftStickUp:
            case InputControlType.LeftStickDown:

            case InputControlType.RightStickRight:
            case InputControlType.RightStickLeft:
            case InputControlType.RightStickUp:
            case InputControlType.RightStickDown:
                return true;
            default:
                return false;
        }
    }



    /// <summary>
    /// For sticks, a press is the frame in which the value crosses the threshold upward: LastValue
    /// 0.4 with Value 0.7 returns true, while 0.7 to 0.9 does not. Buttons use WasPressed. Returns
    /// false when the player's slot has no pad.
    /// </summary>
    bool cont_getBtnDown(libCon.PadBtn btn_n, libCon.Player pl)
    {

        if (players_device[(int)pl] == null) return false;
        foreach (InputControl cont in Btn_Controller(players_device[(int)pl], btn_n))
        {
            // A null entry ends the scan; only MNS and unknown buttons produce one.
            if (cont == null) break;

            if (cont_isStick(cont))
            {
                if (((OneAxisInputControl)cont).LastValue < JUDGE_STICK_POWER && ((OneAxisInputControl)cont).Value >= JUDGE_STICK_POWER) return true;
            }
            else
            {
                if (((OneAxisInputControl)cont).WasPressed) return true;
            }


        }
        return false;
    }

    /// <summary>
    /// Held test: true while any mapped button is pressed or a stick stays at or above 0.6.
    /// </summary>
    bool cont_getBtnOn(libCon.PadBtn btn_n, libCon.Player pl)
    {
        if (players_device[(int)pl] == null) return false;

        foreach (InputControl cont in Btn_Controller(players_device[(int)pl], btn_n))
        {

            if (cont == null) break;
            if (cont_isStick(cont))
            {
                if (((OneAxisInputControl)cont).Value >= JUDGE_STICK_POWER) return true;
            }
            else
            {
                if (((OneAxisInputControl)cont).IsPressed) return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Mirror of cont_getBtnDown: a stick releases on the frame it drops from at least 0.6 to below
    /// it, for example from 0.8 to 0.3.
    /// </summary>
    bool cont_getBtnUp(libCon.PadBtn btn_n, libCon.Player pl)
    {
        if (players_device[(int)pl] == null) return false;
        foreach (InputControl cont in Btn_Controller(players_device[(int)pl], btn_n))
        {

            if (cont == null) break;
            if (cont_isStick(cont))
            {
                if (((OneAxisInputControl)cont).LastValue >= JUDGE_STICK_POWER && ((OneAxisInputControl)cont).Value < JUDGE_STICK_POWER) return true;
            }
            else
            {
                if (((OneAxisInputControl)cont).WasReleased) return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Keyboard keys belong to player no1 only. Other players and unbound buttons get an empty
    /// list, so the keyboard loops in the public methods do nothing for them.
    /// </summary>
    List<KeyCode> getBtnKeyboard(libCon.PadBtn _btn, libCon.Player pl)
    {
        if (Btn_Keyboard.ContainsKey(_btn) && pl == libCon.Player.no1)
        {
            return Btn_Keyboard[_btn];
        }
        return new List<KeyCode>();

    }







    /// <summary>
    /// The index is the player cast to int, so slot 0 is player no1's pad. A null slot means that
    /// player has no pad.
    /// </summary>
    private InputDevice[] players_device = new InputDevice[4];

    /// <summary>
    /// Player count that includes the implicit player 1. AddDevice and RemovePlayer adjust it only
    /// for slots 1 to 3, and deviceActiveCount overwrites it with a recount.
    /// </summary>
    private int now_device_count = 1;



    /// <summary>
    /// Pads are seated only through the attach handler registered here, so this must run before any
    /// pad can be assigned to a player.
    /// </summary>
    public override void init()
    {
        InputManager.OnDeviceAttached += OnDeviceAttached;
        InputManager.OnDeviceDetached += OnDeviceDetached;



        for (int i = 0; i < 4; i++) players_device[i] = null;
    }

    void OnDeviceAttached(InputDevice inputDevice)
    {

        // A device already seated in a slot is not added a second time.
        if (ThereIsNoPlayerUsingDevice(inputDevice))
        {
            AddDevice(inputDevice);
        }
    }
    /// <summary>
    /// Frees the slot of a pad that was seated; devices not found in any slot are ignored.
    /// </summary>
    void OnDeviceDetached(InputDevice inputDevice)
    {
        var _device = FindPlayerUsingDevice(inputDevice);
        if (_device != null)
        {
            RemovePlayer(_device);
        }
    }

    /// <summary>
    /// Returns the device itself if it occupies any slot, otherwise null; it does not return the
    /// slot index.
    /// </summary>
    InputDevice FindPlayerUsingDevice(InputDevice inputDevice)
    {

        for (int i = 0; i < 4; i++)
        {

            if (players_device[i] == inputDevice)
            {

                return players_device[i];

            }
        }
        return null;
    }

    /// <summary>
    /// Recounts from slots 1 to 3 plus one for player 1 and ignores slot 0, so slots 1 and 3 filled
    /// gives 3. The result is also stored in now_device_count.
    /// </summary>
    int deviceActiveCount()
    {
        int _cont = 1;
        for (int i = 1; i < 4; i++)
        {
            if (players_device[i] != null) _cont += 1;
        }
        if (_cont > 0) now_device_count = _cont;
        return _cont;
    }

    /// <summary>
    /// A device is refused once all four slots are filled. The count includes the implicit
    /// player 1, so slot 0 is checked on its own: a pad replugged there is taken even while three
    /// extra players are seated. The lowest empty slot is taken.
    /// </summary>
    InputDevice AddDevice(InputDevice inputDevice)
    {
        // Calling deviceActiveCount here also resets now_device_count before it is incremented
        // below.
        if (deviceActiveCount() < 4 || players_device[0] == null)
        {
            libGame.log("Add Device " + inputDevice.Name);

            for (var i = 0; i < 4; i++)
            {
                if (players_device[i] == null)
                {

                    players_device[i] = inputDevice;
                    // Slot 0 is player 1, who is already counted by the implicit 1, so the count
                    // is not raised.
                    if (i == 0) break;

                    now_device_count += 1;


                    break;
                }

            }


            // The caller gets the added device back, or null when it is refused.
            return inputDevice;
        }
        return null;
    }


    void RemovePlayer(InputDevice _device)
    {
        for (int i = 0; i < 4; i++)
        {
            if (players_device[i] == _device)
            {

                players_device[i] = null;
                libGame.log(" Remove d : " + _device.Name);
                // Clearing slot 0 leaves the count unchanged, matching AddDevice.
                if (i == 0) break;
                now_device_count -= 1;


                break;

            }
        }
    }

    bool ThereIsNoPlayerUsingDevice(InputDevice inputDevice)
    {
        return FindPlayerUsingDevice(inputDevice) == null;
    }



    /// <summary>
    /// Reports the highest occupied slot as a 1-based number, or 1 when all slots are empty. Gaps
    /// are not skipped: with only slot 2 filled it returns 3.
    /// </summary>
    public override int getConLastNumber()
    {
        int _cont = 1;
        for (int i = 0; i < 4; i++)
        {
            if (players_device[i] != null)
            {
                _cont = i + 1;
            }
        }
        return _cont;
    }

    public override int getConActiveNum()
    {
        return deviceActiveCount();
    }

    /// <summary>
    /// A left mouse click before any qualifying button press marks keyboard and mouse as the first
    /// input.
    /// </summary>
    public override void upd()
    {

        if (!first_check)
        {
            if (Input.GetMouseButtonDown(0))
            {
                first_check = true;
                first_use_keyboard = true;
            }
        }

    }

    /// <summary>
    /// Always reports four slots, whether or not pads are connected.
    /// </summary>
    public override int getControllerCount()
    {

        return 4;
    }

    /// <summary>
    /// Player no1 is always available because the keyboard serves it; other players need a pad in
    /// their slot.
    /// </summary>
    public override bool getControllerFlg(libCon.Player pl = libCon.Player.no1)
    {
        if (pl == libCon.Player.no1) return true;

        return players_device[(int)pl] != null;
    }

    /// <summary>
    /// The pad is checked before the keyboard, so a frame with both inputs counts as pad use for
    /// the first-input flags. Directions never set first_check; only face, shoulder and PLUS
    /// buttons do, and only the first such press ever counts.
    /// </summary>
    public override bool getBtnDown(libCon.PadBtn _btn, libCon.Player pl = libCon.Player.no1)
    {


        if (cont_getBtnDown(_btn, pl))
        {
            if (!first_check)
            {

                switch (_btn)
                {
                    case libCon.PadBtn.A:
                    case libCon.PadBtn.PLUS:
                    case libCon.PadBtn.B:

                    case libCon.PadBtn.X:
                    case libCon.PadBtn.Y:
                    case libCon.PadBtn.L:
                    case libCon.PadBtn.R:

                        first_check = true;
                        first_use_keyboard = false;
                        break;

                    default:
                        break;
                }



            }


            return true;
        }



        // Reached only when the pad gave no press; returns on the first bound key pressed this
        // frame.
        var key = getBtnKeyboard(_btn, pl);


        for (var i = 0; i < key.Count; i++)
        {

            if (Input.GetKeyDown(key[i]))
            {

                if (!first_check)
                {

                    switch (_btn)
                    {
                        case libCon.PadBtn.A:
                        case libCon.PadBtn.PLUS:
                        case libCon.PadBtn.B:
                        case libCon.PadBtn.X:

                        case libCon.PadBtn.Y:
                        case libCon.PadBtn.L:
                        case libCon.PadBtn.R:

                            first_check = true;
                            first_use_keyboard = true;
                            break;

                        default:
                            break;
                    }


                }

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Held test with the same pad-then-keyboard order; it never changes the first-input flags.
    /// </summary>
    public override bool getBtnOn(libCon.PadBtn _btn, libCon.Player pl = libCon.Player.no1)
    {
        if (cont_getBtnOn(_btn, pl))
        {


            return true;
        }
        var key = getBtnKeyboard(_btn, pl);


        for (int i = 0; i < key.Count; i++)
        {

            if (Input.GetKey(key[i]) || Input.GetKeyDown(key[i]))
            {


                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Release edge, checked pad first and then keyboard; like getBtnOn, it leaves the first-input
    /// flags alone.
    /// </summary>
    public override bool getBtnUp(libCon.PadBtn _btn, libCon.Player pl = libCon.Player.no1)
    {

        if (cont_getBtnUp(_btn, pl))
        {
            return true;
        }

        var key = getBtnKeyboard(_btn, pl);


        for (int i = 0; i < key.Count; i++)
        {

            if (Input.GetKeyUp(key[i]))
            {

                return true;
            }
        }

        return false;

    }

    /// <summary>
    /// Meaningful only once FirstKey_Check is true; before that it returns the keyboard default.
    /// </summary>
    public override bool KeyBoard_UseFlg()
    {
        return first_use_keyboard;
    }

    public override bool FirstKey_Check()
    {
        return first_check;
    }
}
