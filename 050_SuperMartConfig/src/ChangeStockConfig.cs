namespace SuperMartConfig
{
}
