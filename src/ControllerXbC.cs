/*
 * Gives the same button interface as ControllerPC, but matches players to pads by their position
 * in InputManager.Devices instead of stored slots, so removing a pad from that list shifts later
 * players down. The face buttons map to different InControl actions, PLUS uses only Command, and
 * every player can use the keyboard, not just player no1. getBtnDown, getBtnOn and getBtnUp test
 * the pad first and fall back to the keyboard. The first A, B, X or PLUS press, or a left click
 * seen in upd, records once which kind of input was used first.
 */
using InControl;
using System.Collections.Generic;

using UnityEngine;

public class ControllerXbC : libCon.MngController
{

    /// <summary>
    /// Deflection at or above which a stick half-axis counts as pressed, for both press and release
    /// edges.
    /// </summary>
    private const float JUDGE_STICK_POWER = 0.6f;


    /// <summary>
    /// Set once by the first qualifying input and never cleared in this class.
    /// </summary>
    private bool first_check;
    /// <summary>
    /// Keeps its keyboard default until first_check is set.
    /// </summary>
    private bool first_use_keyboard = true;


    /// <summary>
    /// Same bindings as ControllerPC; MNS has no keys.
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
    /// Face buttons differ from ControllerPC: A is Action4, B is Action3, X is Action1 and Y is
    /// Action2. MNS and unmapped buttons yield a single null, which stops the callers' scans.
    /// </summary>
    List<InputControl> Btn_Controller(InputDevice device, libCon.PadBtn btn_n)
    {
        switch (btn_n)
        {
            case libCon.PadBtn.LEFT: return new List<InputControl>() { device.DPadLeft, device.LeftStickLeft, device.RightStickLeft };
            case libCon.PadBtn.RIGHT: return new List<InputControl>() { device.DPadRight, device.LeftStickRight, device.RightStickRight };
            case libCon.PadBtn.UP: return new List<InputControl>() { device.DPadUp, device.LeftStickUp, device.RightStickUp };
            case libCon.PadBtn.DOWN: return new List<InputControl>() { device.DPadDown, device.LeftStickDown, device.RightStickDown };

            case libCon.PadBtn.A: return new List<InputControl>() { device.Action4 };
            case libCon.PadBtn.B: return new List<InputControl>() { device.Action3 };
            case libCon.PadBtn.X: return new List<InputControl>() { device.Action1 };
            case libCon.PadBtn.Y: return new List<InputControl>() { device.Action2 };

            case libCon.PadBtn.L: return new List<InputControl>() { device.LeftBumper, device.LeftTrigger };
            case libCon.PadBtn.R: return new List<InputControl>() { device.RightBumper, device.RightTrigger };

            case libCon.PadBtn.PLUS: return new List<InputControl>() { device.Command };

            case libCon.PadBtn.MNS: return new List<InputControl>() { null };


            default: return new List<InputControl>() { null };
        }
    }

    /// <summary>
    /// Picks out the stick half-axes, which are judged against JUDGE_STICK_POWER instead of a
    /// pressed state.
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
    /// Walks InputManager.Devices while counting players up from no1: the first device belongs to
    /// no1, the second to the next player, and so on. If the list is shorter, nothing matches and
    /// the result is false. Stick presses are upward crossings of 0.6, for example from 0.4 to 0.7.
    /// </summary>
    bool cont_getBtnDown(libCon.PadBtn btn_n, libCon.Player pl)
    {
        libCon.Player check = libCon.Player.no1;
        foreach (InputDevice _device in InputManager.Devices)
        {

            if (check == pl)
            {

                foreach (InputControl cont in Btn_Controller(_device, btn_n))
                {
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
            }
            // The player counter advances with every device, so exactly one position in the list
            // can match pl.
            check++;
        }

        return false;
    }

    /// <summary>
    /// Held test on the pad found at the player's list position.
    /// </summary>
    bool cont_getBtnOn(libCon.PadBtn btn_n, libCon.Player pl)
    {
        libCon.Player check = libCon.Player.no1;
        foreach (InputDevice _device in InputManager.Devices)
        {
            if (check == pl)
            {

                foreach (InputControl cont in Btn_Controller(_device, btn_n))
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
            }
            check++;
        }

        return false;
    }

    /// <summary>
    /// Release edge: a stick going from at least 0.6 to below it, or a button whose WasReleased is
    /// true.
    /// </summary>
    bool cont_getBtnUp(libCon.PadBtn btn_n, libCon.Player pl)
    {
        libCon.Player check = libCon.Player.no1;
        foreach (InputDevice _device in InputManager.Devices)
        {
            if (check == pl)
            {
                foreach (InputControl cont in Btn_Controller(_device, btn_n))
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
            }
            check++;
        }
        return false;
    }

    /// <summary>
    /// Unlike ControllerPC, the player is ignored, so every player reads the same keys.
    /// </summary>
    List<KeyCode> getBtnKeyboard(libCon.PadBtn _btn, libCon.Player pl)
    {
        if (Btn_Keyboard.ContainsKey(_btn))
        {
            return Btn_Keyboard[_btn];
        }
        return new List<KeyCode>();

    }







    /// <summary>
    /// Nothing to set up, because devices are read live from InputManager on every query.
    /// </summary>
    public override void init()
    {
    }

    /// <summary>
    /// A left mouse click before any qualifying press records keyboard and mouse as the first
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
    /// Counts the devices InControl currently lists, which can change between frames.
    /// </summary>
    public override int getControllerCount()
    {

        return InputManager.Devices.Count;
    }

    /// <summary>
    /// Player no1 always counts as present; any other player needs more listed devices than its
    /// numeric value.
    /// </summary>
    public override bool getControllerFlg(libCon.Player pl = libCon.Player.no1)
    {
        if (pl == libCon.Player.no1) return true;

        return (getControllerCount() > (int)pl);
    }

    public override bool getBtnDown(libCon.PadBtn _btn, libCon.Player pl = libCon.Player.no1)
    {


        // The device-count guard skips the pad scan when no devices are listed. Only A, PLUS, B
        // and X set the first-input flags here, which is fewer buttons than in ControllerPC.
        if (getControllerCount() > 0 && cont_getBtnDown(_btn, pl))
        {
            if (!first_check)
            {

                switch (_btn)
                {
                    case libCon.PadBtn.A:
                    case libCon.PadBtn.PLUS:
                    case libCon.PadBtn.B:
                    case libCon.PadBtn.X:
                        first_check = true;
                        first_use_keyboard = false;
                        break;

                    default:
                        break;
                }



            }


            return true;
        }



        // Keyboard fallback, reached only when the pad reported no press; the first bound key
        // pressed this frame wins.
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
    /// Held test that checks the pad and then the keyboard, and never changes the first-input
    /// flags.
    /// </summary>
    public override bool getBtnOn(libCon.PadBtn _btn, libCon.Player pl = libCon.Player.no1)
    {
        if (getControllerCount() > 0 && cont_getBtnOn(_btn, pl))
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
    /// Release edge, checked pad first and then keyboard, leaving the first-input flags untouched.
    /// </summary>
    public override bool getBtnUp(libCon.PadBtn _btn, libCon.Player pl = libCon.Player.no1)
    {

        if (getControllerCount() > 0 && cont_getBtnUp(_btn, pl))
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
    /// Until FirstKey_Check is true, this returns the keyboard default.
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
