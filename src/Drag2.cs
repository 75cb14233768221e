/// <summary>
/// What a topping gets once it is on the drink, so that it moves on the glass.
/// </summary>
public class Drag2 : Drag
{
}
