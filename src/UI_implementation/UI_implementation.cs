/*
 * Declares an empty class and its marker attribute; the class has only an empty static constructor
 * and an empty hook method.
 */
using System;
using GraphABCHelper;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GraphABC;
using static PABCSystem.PABCSystem;

namespace UI_implementation
{
[UiImplementationAttribute]
public class UI_implementation
{

	static UI_implementation()
	{
	}

	public static void HookUiImplStart()
	{
	}
}

public class UiImplementationAttribute : Attribute
{
}

}
