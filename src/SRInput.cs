/*
 * Exposes every input axis name the class knows as a public static readonly InputAxis field, so
 * callers refer to an axis through a compiler-checked member instead of typing its name string.
 * The fields fall into three sets: 200 per-joystick analog axes (joysticks 1 to 10, axes 0 to 19
 * each), three lowercase mouse axes, and eleven named axes such as Horizontal, Fire1 and Submit.
 * Each field is built once during type initialization from its exact name string. The class holds
 * no other state, so reading the fields has no ordering requirement.
 */
using TypeSafe;

/// <summary>
/// Sealed, and with the private constructor below it is never instantiated or subclassed. It serves
/// only as a container of static fields, which are shared process-wide and read through the type
/// name, e.g. SRInput.Jump.
/// </summary>
public sealed class SRInput
{
    /// <summary>
    /// Private compile-time string constant, not visible outside this class.
    /// </summary>
    const string _tsInternal = "1.2.2-Unity5";

    /// <summary>
    /// The only constructor is private and empty, so outside code cannot create an SRInput. Without
    /// it C# would supply a public parameterless constructor and allow instances of a type that has
    /// no instance members.
    /// </summary>
    private SRInput()
    {
    }

    /// <summary>
    /// Each field name is its axis string with every space turned into an underscore: "joystick 1
    /// analog 0" becomes joystick_1_analog_0. Joystick 1 gets axes 0 through 19, twenty fields, and
    /// every later joystick repeats the same pattern. Edit the string and the name together, or a
    /// field will point at a different axis than its name says.
    /// </summary>
    public static readonly InputAxis joystick_1_analog_0 = new InputAxis("joystick 1 analog 0");

    /// <summary>
    /// Each field gets its own new InputAxis, so no two fields share an instance even where their
    /// strings look alike.
    /// </summary>
    public static readonly InputAxis joystick_1_analog_1 = new InputAxis("joystick 1 analog 1");

    public static readonly InputAxis joystick_1_analog_2 = new InputAxis("joystick 1 analog 2");

    public static readonly InputAxis joystick_1_analog_3 = new InputAxis("joystick 1 analog 3");

    public static readonly InputAxis joystick_1_analog_4 = new InputAxis("joystick 1 analog 4");

    public static readonly InputAxis joystick_1_analog_5 = new InputAxis("joystick 1 analog 5");

    public static readonly InputAxis joystick_1_analog_6 = new InputAxis("joystick 1 analog 6");

    public static readonly InputAxis joystick_1_analog_7 = new InputAxis("joystick 1 analog 7");

    public static readonly InputAxis joystick_1_analog_8 = new InputAxis("joystick 1 analog 8");

    /// <summary>
    /// Axis index 9. The number in the string "joystick 1 analog 9" is the axis index, not the
    /// field's position among all fields; this is the tenth field.
    /// </summary>
    public static readonly InputAxis joystick_1_analog_9 = new InputAxis("joystick 1 analog 9");

    public static readonly InputAxis joystick_1_analog_10 = new InputAxis("joystick 1 analog 10");

    public static readonly InputAxis joystick_1_analog_11 = new InputAxis("joystick 1 analog 11");

    public static readonly InputAxis joystick_1_analog_12 = new InputAxis("joystick 1 analog 12");

    public static readonly InputAxis joystick_1_analog_13 = new InputAxis("joystick 1 analog 13");

    public static readonly InputAxis joystick_1_analog_14 = new InputAxis("joystick 1 analog 14");

    public static readonly InputAxis joystick_1_analog_15 = new InputAxis("joystick 1 analog 15");

    public static readonly InputAxis joystick_1_analog_16 = new InputAxis("joystick 1 analog 16");

    public static readonly InputAxis joystick_1_analog_17 = new InputAxis("joystick 1 analog 17");

    public static readonly InputAxis joystick_1_analog_18 = new InputAxis("joystick 1 analog 18");

    /// <summary>
    /// Axis 19 is the highest index declared for any joystick, and no field here covers an index of
    /// 20 or above.
    /// </summary>
    public static readonly InputAxis joystick_1_analog_19 = new InputAxis("joystick 1 analog 19");

    /// <summary>
    /// Joystick 2 block, fields 21 to 40 in declaration order. It differs from the joystick 1 block
    /// only in the joystick number, in both the name and the string.
    /// </summary>
    public static readonly InputAxis joystick_2_analog_0 = new InputAxis("joystick 2 analog 0");

    public static readonly InputAxis joystick_2_analog_1 = new InputAxis("joystick 2 analog 1");

    public static readonly InputAxis joystick_2_analog_2 = new InputAxis("joystick 2 analog 2");

    public static readonly InputAxis joystick_2_analog_3 = new InputAxis("joystick 2 analog 3");

    public static readonly InputAxis joystick_2_analog_4 = new InputAxis("joystick 2 analog 4");

    public static readonly InputAxis joystick_2_analog_5 = new InputAxis("joystick 2 analog 5");

    public static readonly InputAxis joystick_2_analog_6 = new InputAxis("joystick 2 analog 6");

    public static readonly InputAxis joystick_2_analog_7 = new InputAxis("joystick 2 analog 7");

    public static readonly InputAxis joystick_2_analog_8 = new InputAxis("joystick 2 analog 8");

    public static readonly InputAxis joystick_2_analog_9 = new InputAxis("joystick 2 analog 9");

    /// <summary>
    /// Two-digit axis indices are written unpadded in both the string and the field name: "analog
    /// 10", not "analog 010".
    /// </summary>
    public static readonly InputAxis joystick_2_analog_10 = new InputAxis("joystick 2 analog 10");

    public static readonly InputAxis joystick_2_analog_11 = new InputAxis("joystick 2 analog 11");

    public static readonly InputAxis joystick_2_analog_12 = new InputAxis("joystick 2 analog 12");

    public static readonly InputAxis joystick_2_analog_13 = new InputAxis("joystick 2 analog 13");

    public static readonly InputAxis joystick_2_analog_14 = new InputAxis("joystick 2 analog 14");

    public static readonly InputAxis joystick_2_analog_15 = new InputAxis("joystick 2 analog 15");

    public static readonly InputAxis joystick_2_analog_16 = new InputAxis("joystick 2 analog 16");

    public static readonly InputAxis joystick_2_analog_17 = new InputAxis("joystick 2 analog 17");

    public static readonly InputAxis joystick_2_analog_18 = new InputAxis("joystick 2 analog 18");

    public static readonly InputAxis joystick_2_analog_19 = new InputAxis("joystick 2 analog 19");

    /// <summary>
    /// Joystick 3 block. In general joystick n holds declaration positions 20(n-1)+1 through 20n,
    /// so this block holds 41 to 60.
    /// </summary>
    public static readonly InputAxis joystick_3_analog_0 = new InputAxis("joystick 3 analog 0");

    public static readonly InputAxis joystick_3_analog_1 = new InputAxis("joystick 3 analog 1");

    public static readonly InputAxis joystick_3_analog_2 = new InputAxis("joystick 3 analog 2");

    public static readonly InputAxis joystick_3_analog_3 = new InputAxis("joystick 3 analog 3");

    public static readonly InputAxis joystick_3_analog_4 = new InputAxis("joystick 3 analog 4");

    public static readonly InputAxis joystick_3_analog_5 = new InputAxis("joystick 3 analog 5");

    public static readonly InputAxis joystick_3_analog_6 = new InputAxis("joystick 3 analog 6");

    public static readonly InputAxis joystick_3_analog_7 = new InputAxis("joystick 3 analog 7");

    public static readonly InputAxis joystick_3_analog_8 = new InputAxis("joystick 3 analog 8");

    public static readonly InputAxis joystick_3_analog_9 = new InputAxis("joystick 3 analog 9");

    public static readonly InputAxis joystick_3_analog_10 = new InputAxis("joystick 3 analog 10");

    public static readonly InputAxis joystick_3_analog_11 = new InputAxis("joystick 3 analog 11");

    public static readonly InputAxis joystick_3_analog_12 = new InputAxis("joystick 3 analog 12");

    public static readonly InputAxis joystick_3_analog_13 = new InputAxis("joystick 3 analog 13");

    public static readonly InputAxis joystick_3_analog_14 = new InputAxis("joystick 3 analog 14");

    public static readonly InputAxis joystick_3_analog_15 = new InputAxis("joystick 3 analog 15");

    public static readonly InputAxis joystick_3_analog_16 = new InputAxis("joystick 3 analog 16");

    public static readonly InputAxis joystick_3_analog_17 = new InputAxis("joystick 3 analog 17");

    public static readonly InputAxis joystick_3_analog_18 = new InputAxis("joystick 3 analog 18");

    public static readonly InputAxis joystick_3_analog_19 = new InputAxis("joystick 3 analog 19");

    /// <summary>
    /// Joystick 4 block. With n = 4 the formula 20(n-1)+1 to 20n gives positions 61 to 80.
    /// </summary>
    public static readonly InputAxis joystick_4_analog_0 = new InputAxis("joystick 4 analog 0");

    public static readonly InputAxis joystick_4_analog_1 = new InputAxis("joystick 4 analog 1");

    public static readonly InputAxis joystick_4_analog_2 = new InputAxis("joystick 4 analog 2");

    public static readonly InputAxis joystick_4_analog_3 = new InputAxis("joystick 4 analog 3");

    public static readonly InputAxis joystick_4_analog_4 = new InputAxis("joystick 4 analog 4");

    public static readonly InputAxis joystick_4_analog_5 = new InputAxis("joystick 4 analog 5");

    public static readonly InputAxis joystick_4_analog_6 = new InputAxis("joystick 4 analog 6");

    public static readonly InputAxis joystick_4_analog_7 = new InputAxis("joystick 4 analog 7");

    public static readonly InputAxis joystick_4_analog_8 = new InputAxis("joystick 4 analog 8");

    public static readonly InputAxis joystick_4_analog_9 = new InputAxis("joystick 4 analog 9");

    public static readonly InputAxis joystick_4_analog_10 = new InputAxis("joystick 4 analog 10");

    public static readonly InputAxis joystick_4_analog_11 = new InputAxis("joystick 4 analog 11");

    public static readonly InputAxis joystick_4_analog_12 = new InputAxis("joystick 4 analog 12");

    public static readonly InputAxis joystick_4_analog_13 = new InputAxis("joystick 4 analog 13");

    public static readonly InputAxis joystick_4_analog_14 = new InputAxis("joystick 4 analog 14");

    public static readonly InputAxis joystick_4_analog_15 = new InputAxis("joystick 4 analog 15");

    public static readonly InputAxis joystick_4_analog_16 = new InputAxis("joystick 4 analog 16");

    public static readonly InputAxis joystick_4_analog_17 = new InputAxis("joystick 4 analog 17");

    public static readonly InputAxis joystick_4_analog_18 = new InputAxis("joystick 4 analog 18");

    public static readonly InputAxis joystick_4_analog_19 = new InputAxis("joystick 4 analog 19");

    /// <summary>
    /// Joystick 5 block, positions 81 to 100. After it, half of the 200 joystick fields are
    /// declared.
    /// </summary>
    public static readonly InputAxis joystick_5_analog_0 = new InputAxis("joystick 5 analog 0");

    public static readonly InputAxis joystick_5_analog_1 = new InputAxis("joystick 5 analog 1");

    public static readonly InputAxis joystick_5_analog_2 = new InputAxis("joystick 5 analog 2");

    public static readonly InputAxis joystick_5_analog_3 = new InputAxis("joystick 5 analog 3");

    public static readonly InputAxis joystick_5_analog_4 = new InputAxis("joystick 5 analog 4");

    public static readonly InputAxis joystick_5_analog_5 = new InputAxis("joystick 5 analog 5");

    public static readonly InputAxis joystick_5_analog_6 = new InputAxis("joystick 5 analog 6");

    public static readonly InputAxis joystick_5_analog_7 = new InputAxis("joystick 5 analog 7");

    public static readonly InputAxis joystick_5_analog_8 = new InputAxis("joystick 5 analog 8");

    public static readonly InputAxis joystick_5_analog_9 = new InputAxis("joystick 5 analog 9");

    public static readonly InputAxis joystick_5_analog_10 = new InputAxis("joystick 5 analog 10");

    public static readonly InputAxis joystick_5_analog_11 = new InputAxis("joystick 5 analog 11");

    public static readonly InputAxis joystick_5_analog_12 = new InputAxis("joystick 5 analog 12");

    public static readonly InputAxis joystick_5_analog_13 = new InputAxis("joystick 5 analog 13");

    public static readonly InputAxis joystick_5_analog_14 = new InputAxis("joystick 5 analog 14");

    public static readonly InputAxis joystick_5_analog_15 = new InputAxis("joystick 5 analog 15");

    public static readonly InputAxis joystick_5_analog_16 = new InputAxis("joystick 5 analog 16");

    public static readonly InputAxis joystick_5_analog_17 = new InputAxis("joystick 5 analog 17");

    public static readonly InputAxis joystick_5_analog_18 = new InputAxis("joystick 5 analog 18");

    public static readonly InputAxis joystick_5_analog_19 = new InputAxis("joystick 5 analog 19");

    /// <summary>
    /// Joystick 6 block, positions 101 to 120.
    /// </summary>
    public static readonly InputAxis joystick_6_analog_0 = new InputAxis("joystick 6 analog 0");

    public static readonly InputAxis joystick_6_analog_1 = new InputAxis("joystick 6 analog 1");

    public static readonly InputAxis joystick_6_analog_2 = new InputAxis("joystick 6 analog 2");

    public static readonly InputAxis joystick_6_analog_3 = new InputAxis("joystick 6 analog 3");

    public static readonly InputAxis joystick_6_analog_4 = new InputAxis("joystick 6 analog 4");

    public static readonly InputAxis joystick_6_analog_5 = new InputAxis("joystick 6 analog 5");

    public static readonly InputAxis joystick_6_analog_6 = new InputAxis("joystick 6 analog 6");

    public static readonly InputAxis joystick_6_analog_7 = new InputAxis("joystick 6 analog 7");

    public static readonly InputAxis joystick_6_analog_8 = new InputAxis("joystick 6 analog 8");

    public static readonly InputAxis joystick_6_analog_9 = new InputAxis("joystick 6 analog 9");

    public static readonly InputAxis joystick_6_analog_10 = new InputAxis("joystick 6 analog 10");

    public static readonly InputAxis joystick_6_analog_11 = new InputAxis("joystick 6 analog 11");

    public static readonly InputAxis joystick_6_analog_12 = new InputAxis("joystick 6 analog 12");

    public static readonly InputAxis joystick_6_analog_13 = new InputAxis("joystick 6 analog 13");

    public static readonly InputAxis joystick_6_analog_14 = new InputAxis("joystick 6 analog 14");

    public static readonly InputAxis joystick_6_analog_15 = new InputAxis("joystick 6 analog 15");

    public static readonly InputAxis joystick_6_analog_16 = new InputAxis("joystick 6 analog 16");

    public static readonly InputAxis joystick_6_analog_17 = new InputAxis("joystick 6 analog 17");

    public static readonly InputAxis joystick_6_analog_18 = new InputAxis("joystick 6 analog 18");

    public static readonly InputAxis joystick_6_analog_19 = new InputAxis("joystick 6 analog 19");

    /// <summary>
    /// Joystick 7 block, positions 121 to 140.
    /// </summary>
    public static readonly InputAxis joystick_7_analog_0 = new InputAxis("joystick 7 analog 0");

    public static readonly InputAxis joystick_7_analog_1 = new InputAxis("joystick 7 analog 1");

    public static readonly InputAxis joystick_7_analog_2 = new InputAxis("joystick 7 analog 2");

    public static readonly InputAxis joystick_7_analog_3 = new InputAxis("joystick 7 analog 3");

    public static readonly InputAxis joystick_7_analog_4 = new InputAxis("joystick 7 analog 4");

    public static readonly InputAxis joystick_7_analog_5 = new InputAxis("joystick 7 analog 5");

    public static readonly InputAxis joystick_7_analog_6 = new InputAxis("joystick 7 analog 6");

    public static readonly InputAxis joystick_7_analog_7 = new InputAxis("joystick 7 analog 7");

    public static readonly InputAxis joystick_7_analog_8 = new InputAxis("joystick 7 analog 8");

    public static readonly InputAxis joystick_7_analog_9 = new InputAxis("joystick 7 analog 9");

    public static readonly InputAxis joystick_7_analog_10 = new InputAxis("joystick 7 analog 10");

    public static readonly InputAxis joystick_7_analog_11 = new InputAxis("joystick 7 analog 11");

    public static readonly InputAxis joystick_7_analog_12 = new InputAxis("joystick 7 analog 12");

    public static readonly InputAxis joystick_7_analog_13 = new InputAxis("joystick 7 analog 13");

    public static readonly InputAxis joystick_7_analog_14 = new InputAxis("joystick 7 analog 14");

    public static readonly InputAxis joystick_7_analog_15 = new InputAxis("joystick 7 analog 15");

    public static readonly InputAxis joystick_7_analog_16 = new InputAxis("joystick 7 analog 16");

    public static readonly InputAxis joystick_7_analog_17 = new InputAxis("joystick 7 analog 17");

    public static readonly InputAxis joystick_7_analog_18 = new InputAxis("joystick 7 analog 18");

    public static readonly InputAxis joystick_7_analog_19 = new InputAxis("joystick 7 analog 19");

    /// <summary>
    /// Joystick 8 block, positions 141 to 160.
    /// </summary>
    public static readonly InputAxis joystick_8_analog_0 = new InputAxis("joystick 8 analog 0");

    public static readonly InputAxis joystick_8_analog_1 = new InputAxis("joystick 8 analog 1");

    public static readonly InputAxis joystick_8_analog_2 = new InputAxis("joystick 8 analog 2");

    public static readonly InputAxis joystick_8_analog_3 = new InputAxis("joystick 8 analog 3");

    public static readonly InputAxis joystick_8_analog_4 = new InputAxis("joystick 8 analog 4");

    public static readonly InputAxis joystick_8_analog_5 = new InputAxis("joystick 8 analog 5");

    public static readonly InputAxis joystick_8_analog_6 = new InputAxis("joystick 8 analog 6");

    public static readonly InputAxis joystick_8_analog_7 = new InputAxis("joystick 8 analog 7");

    public static readonly InputAxis joystick_8_analog_8 = new InputAxis("joystick 8 analog 8");

    public static readonly InputAxis joystick_8_analog_9 = new InputAxis("joystick 8 analog 9");

    public static readonly InputAxis joystick_8_analog_10 = new InputAxis("joystick 8 analog 10");

    public static readonly InputAxis joystick_8_analog_11 = new InputAxis("joystick 8 analog 11");

    public static readonly InputAxis joystick_8_analog_12 = new InputAxis("joystick 8 analog 12");

    public static readonly InputAxis joystick_8_analog_13 = new InputAxis("joystick 8 analog 13");

    public static readonly InputAxis joystick_8_analog_14 = new InputAxis("joystick 8 analog 14");

    public static readonly InputAxis joystick_8_analog_15 = new InputAxis("joystick 8 analog 15");

    public static readonly InputAxis joystick_8_analog_16 = new InputAxis("joystick 8 analog 16");

    public static readonly InputAxis joystick_8_analog_17 = new InputAxis("joystick 8 analog 17");

    public static readonly InputAxis joystick_8_analog_18 = new InputAxis("joystick 8 analog 18");

    public static readonly InputAxis joystick_8_analog_19 = new InputAxis("joystick 8 analog 19");

    /// <summary>
    /// Joystick 9 block, positions 161 to 180.
    /// </summary>
    public static readonly InputAxis joystick_9_analog_0 = new InputAxis("joystick 9 analog 0");

    public static readonly InputAxis joystick_9_analog_1 = new InputAxis("joystick 9 analog 1");

    public static readonly InputAxis joystick_9_analog_2 = new InputAxis("joystick 9 analog 2");

    public static readonly InputAxis joystick_9_analog_3 = new InputAxis("joystick 9 analog 3");

    public static readonly InputAxis joystick_9_analog_4 = new InputAxis("joystick 9 analog 4");

    public static readonly InputAxis joystick_9_analog_5 = new InputAxis("joystick 9 analog 5");

    public static readonly InputAxis joystick_9_analog_6 = new InputAxis("joystick 9 analog 6");

    public static readonly InputAxis joystick_9_analog_7 = new InputAxis("joystick 9 analog 7");

    public static readonly InputAxis joystick_9_analog_8 = new InputAxis("joystick 9 analog 8");

    public static readonly InputAxis joystick_9_analog_9 = new InputAxis("joystick 9 analog 9");

    public static readonly InputAxis joystick_9_analog_10 = new InputAxis("joystick 9 analog 10");

    public static readonly InputAxis joystick_9_analog_11 = new InputAxis("joystick 9 analog 11");

    public static readonly InputAxis joystick_9_analog_12 = new InputAxis("joystick 9 analog 12");

    public static readonly InputAxis joystick_9_analog_13 = new InputAxis("joystick 9 analog 13");

    public static readonly InputAxis joystick_9_analog_14 = new InputAxis("joystick 9 analog 14");

    public static readonly InputAxis joystick_9_analog_15 = new InputAxis("joystick 9 analog 15");

    public static readonly InputAxis joystick_9_analog_16 = new InputAxis("joystick 9 analog 16");

    public static readonly InputAxis joystick_9_analog_17 = new InputAxis("joystick 9 analog 17");

    public static readonly InputAxis joystick_9_analog_18 = new InputAxis("joystick 9 analog 18");

    public static readonly InputAxis joystick_9_analog_19 = new InputAxis("joystick 9 analog 19");

    /// <summary>
    /// Joystick 10 is the last joystick declared, at positions 181 to 200. Its names carry a
    /// two-digit joystick number, e.g. joystick_10_analog_0, while its axis numbering still starts
    /// at 0.
    /// </summary>
    public static readonly InputAxis joystick_10_analog_0 = new InputAxis("joystick 10 analog 0");

    public static readonly InputAxis joystick_10_analog_1 = new InputAxis("joystick 10 analog 1");

    public static readonly InputAxis joystick_10_analog_2 = new InputAxis("joystick 10 analog 2");

    public static readonly InputAxis joystick_10_analog_3 = new InputAxis("joystick 10 analog 3");

    public static readonly InputAxis joystick_10_analog_4 = new InputAxis("joystick 10 analog 4");

    public static readonly InputAxis joystick_10_analog_5 = new InputAxis("joystick 10 analog 5");

    public static readonly InputAxis joystick_10_analog_6 = new InputAxis("joystick 10 analog 6");

    public static readonly InputAxis joystick_10_analog_7 = new InputAxis("joystick 10 analog 7");

    public static readonly InputAxis joystick_10_analog_8 = new InputAxis("joystick 10 analog 8");

    public static readonly InputAxis joystick_10_analog_9 = new InputAxis("joystick 10 analog 9");

    public static readonly InputAxis joystick_10_analog_10 = new InputAxis("joystick 10 analog 10");

    public static readonly InputAxis joystick_10_analog_11 = new InputAxis("joystick 10 analog 11");

    public static readonly InputAxis joystick_10_analog_12 = new InputAxis("joystick 10 analog 12");

    public static readonly InputAxis joystick_10_analog_13 = new InputAxis("joystick 10 analog 13");

    public static readonly InputAxis joystick_10_analog_14 = new InputAxis("joystick 10 analog 14");

    public static readonly InputAxis joystick_10_analog_15 = new InputAxis("joystick 10 analog 15");

    public static readonly InputAxis joystick_10_analog_16 = new InputAxis("joystick 10 analog 16");

    public static readonly InputAxis joystick_10_analog_17 = new InputAxis("joystick 10 analog 17");

    public static readonly InputAxis joystick_10_analog_18 = new InputAxis("joystick 10 analog 18");

    /// <summary>
    /// Last joystick axis. 10 joysticks times 20 axes gives the 200 joystick fields declared above.
    /// </summary>
    public static readonly InputAxis joystick_10_analog_19 = new InputAxis("joystick 10 analog 19");

    /// <summary>
    /// Lowercase mouse axes. Their strings differ only in case from the later "Mouse X" and "Mouse
    /// Y", so mouse_x and Mouse_X are two separate fields, each with its own InputAxis and name
    /// string. Choosing one over the other picks a name spelling; neither field is an alias of the
    /// other.
    /// </summary>
    public static readonly InputAxis mouse_x = new InputAxis("mouse x");

    public static readonly InputAxis mouse_y = new InputAxis("mouse y");

    /// <summary>
    /// mouse_z has no field with the same letters in another case; Mouse_ScrollWheel carries a
    /// different name string.
    /// </summary>
    public static readonly InputAxis mouse_z = new InputAxis("mouse z");

    /// <summary>
    /// Named axes follow, each keeping its own capitalization. Where the string has no space, the
    /// field name equals it exactly, e.g. Horizontal and "Horizontal".
    /// </summary>
    public static readonly InputAxis Horizontal = new InputAxis("Horizontal");

    public static readonly InputAxis Vertical = new InputAxis("Vertical");

    /// <summary>
    /// Fire1 to Fire3 keep their digit suffix in both field and string, with one field per string.
    /// </summary>
    public static readonly InputAxis Fire1 = new InputAxis("Fire1");

    public static readonly InputAxis Fire2 = new InputAxis("Fire2");

    public static readonly InputAxis Fire3 = new InputAxis("Fire3");

    public static readonly InputAxis Jump = new InputAxis("Jump");

    /// <summary>
    /// The space in "Mouse X" and "Mouse Y" becomes an underscore, giving Mouse_X and Mouse_Y.
    /// These capitalized strings are distinct from the mouse x and mouse y fields above.
    /// </summary>
    public static readonly InputAxis Mouse_X = new InputAxis("Mouse X");

    public static readonly InputAxis Mouse_Y = new InputAxis("Mouse Y");

    /// <summary>
    /// The internal capital W is kept and only the single space is replaced, giving
    /// Mouse_ScrollWheel.
    /// </summary>
    public static readonly InputAxis Mouse_ScrollWheel = new InputAxis("Mouse ScrollWheel");

    /// <summary>
    /// Submit and Cancel close the list. With them the class holds 214 InputAxis fields: 200
    /// joystick, 3 lowercase mouse and 11 named.
    /// </summary>
    public static readonly InputAxis Submit = new InputAxis("Submit");

    /// <summary>
    /// C# runs static field initializers in textual order, so this is the last to run. None of them
    /// depends on another, so reordering these declarations changes nothing.
    /// </summary>
    public static readonly InputAxis Cancel = new InputAxis("Cancel");
}
