// Stand-in for 2D Toolkit's button: the menu only switches it on and off.
public class tk2dButton : UnityEngine.Behaviour { }
