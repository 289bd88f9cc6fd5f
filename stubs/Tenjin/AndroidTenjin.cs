// Stand-in for Tenjin's Android implementation: behaves as BaseTenjin.
public class AndroidTenjin : BaseTenjin
{
}
