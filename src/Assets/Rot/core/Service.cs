// Service without a namespace, for the scripts that call it without importing drataTo.Utils.Core: it shares drataTo's instances.
public class Service : drataTo.Utils.Core.Service
{
}
