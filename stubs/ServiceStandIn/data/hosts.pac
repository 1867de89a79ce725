function FindProxyForURL(url, host)
{
	if (dnsDomainIs(host, ".writingcontent.example"))
		return "PROXY 127.0.0.1:%PORT%; DIRECT";
	return "DIRECT";
}
