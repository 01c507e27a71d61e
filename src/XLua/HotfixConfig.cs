namespace XLua 
{
}
