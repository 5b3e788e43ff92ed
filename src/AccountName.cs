/// <summary>
/// One of seven account names given to the ad manager; the menu level picks the first.
/// </summary>
public enum AccountName { JalvaNex, GarleTec, BrameFen, TalriZa, BrataLio, SelvaLin, RenbeBex }
