/*
 * A serializable record of a network endpoint: a name, host, path and HTTPS flag. Each setter
 * returns the same instance, so calls can be chained, as in new Endpoint(n, h, p,
 * false).SetPath(q).SetUseHTTPS(true).
 */
using UnityEngine;

[System.Serializable]
public class Endpoint {
	[SerializeField]
	public string Name;
	[SerializeField]
	public string Host;
	[SerializeField]
	public string Path;
	[SerializeField]
	public bool UseHTTPS;

	public Endpoint(string name, string host, string path, bool useHTTPS) {
		this.Name = name;
		this.Host = host;
		this.Path = path;
		this.UseHTTPS = useHTTPS;
	}

	public Endpoint SetName(string name) {
		this.Name = name;
		return this;
	}

	public Endpoint SetHost(string host) {
		this.Host = host;
		return this;
	}

	public Endpoint SetPath(string path) {
		this.Path = path;
		return this;
	}

	public Endpoint SetUseHTTPS(bool useHTTPS) {
		this.UseHTTPS = useHTTPS;
		return this;
	}

	public override string ToString() {
		// Gives, for example, Endpoint[Name=a, Host=b, Path=c, UseHTTPS=True].
		return string.Format("Endpoint[Name={0}, Host={1}, Path={2}, UseHTTPS={3}]", Name, Host, Path, UseHTTPS);
	}
}
