// Local S3 stand-in for the upload tests: Amazon S3 can't be had on these machines, so this runs
// the fake S3 server of the npm package @20minutes/s3rver, which stores objects in a folder.
// Usage: node start.js -d <dir> -a 127.0.0.1 -p <port> --configure-bucket <bucket>
// It knows one access key id, S3RVER, whose secret is S3RVER.
require('@20minutes/s3rver/lib/cli').parseAsync(process.argv);
