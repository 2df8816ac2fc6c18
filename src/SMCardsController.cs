/// <summary>
/// Subclass of CardsController that adds nothing and uses its atlas, card and tile methods
/// unchanged.
/// </summary>
public class SMCardsController : CardsController
{
}
